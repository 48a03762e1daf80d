using System.Collections.Generic;
using Renrafen.ToolBox.Tool;
using App.ToolLauncher;

namespace SysToolViews
{
	/// <summary>
	/// 系统工具“下载升级”的页
	/// </summary>
	internal class Tool_DownOrUpgradeView : ToolViewBase
	{
		private IToolLaunchPresenter presenter;

		public Tool_DownOrUpgradeView(IToolLaunchPresenter toolPresenter)
		{
			this.presenter = toolPresenter;
		}

		public override void OpenAdvert()
		{
		}

		public override void InitialTool(out IList<ToolBaseDataTypeEnum> dataTypes)
		{
			presenter.OnInitialTool(out dataTypes);
		}

		public override void OpenTool()
		{
			presenter.OnOpenTool(this);
		}

		public override void CloseTool(bool closing, out bool cancel, params string[] parms)
		{
			presenter.OnCloseTool(closing, this, out cancel);
		}
	}
}
