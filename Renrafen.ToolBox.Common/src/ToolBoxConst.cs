namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 工具箱常量
	/// </summary>
	public static class ToolBoxConst
	{
		/// <summary>提示框的默认标题</summary>
		public const string DefaultTitle = "拼多多助理";
	}
}
