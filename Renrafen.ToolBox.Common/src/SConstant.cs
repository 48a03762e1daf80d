namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 系统设置（用户配置）的节、组、键和默认值
	/// </summary>
	public static class SConstant
	{
		public const string SettingSection = "Setting";
		public const string SystemSection = "System";

		public const string DownloadSettingGroup = "DownloadSetting";
		public const string KeepImageHigh = "KeepImageHigh";
		public const string KeepImageHightDefault = "false";
		public const string DownloadSeepUp = "DownloadSeepUp";
		public const string DownloadSeepUpDefault = "false";
		public const string SaveInOneDirectory = "SaveInOneDirectory";
		public const string SaveInOneDirectoryDefault = "false";

		/// <summary>退出：0 退出程序</summary>
		public const string ExitAppGroup = "ExitApp";
		public const string SelectOpeWhenExit = "SelectOpeWhenExit";
		public const string SelectOpeWhenExitDefault = "0";
		public const string NoRemindNextTimeWhenExit = "NoRemindNextTimeWhenExit";
		public const string NoRemindNextTimeWhenExitDefault = "false";

		public const string BackDataAlertGroup = "BackDataAlert";
		public const string AlertBackWhenExit = "AlertBackWhenExit";
		public const string AlertBackWhenExitDefault = "false";
		public const string AlertBackWhenExitInterval = "AlertBackWhenExitInterval";
		public const string AlertBackWhenExitIntervalDefault = "7";
	}
}
