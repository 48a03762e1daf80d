namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 用户配置的节、键
	/// </summary>
	public static class ConstKeys
	{
		public const string App = "AppConfig";
		public const string SkinName = "SkinName";
	}
}
