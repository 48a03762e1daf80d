using Renrafen.ToolBox.Common;

namespace UseDialogModels {
	/// <summary>
	/// 退出程序时的选择（关闭窗口时最小化或退出，下次是否不再提醒）
	/// </summary>
	internal class UseDialogModel : ViewEntityBase {
		private int selectOpeWhenExit;
		private bool noRemindNextTimeWhenExit;

		public int GetSelectOpeWhenExit() {
			return selectOpeWhenExit;
		}

		public void SetSelectOpeWhenExit(int value) {
			selectOpeWhenExit = value;
		}

		public bool GetNoRemindNextTimeWhenExit() {
			return noRemindNextTimeWhenExit;
		}

		public void SetNoRemindNextTimeWhenExit(bool value) {
			noRemindNextTimeWhenExit = value;
		}
	}
}
