namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 当前登录用户（登录成功时设置）
	/// </summary>
	public static class CurrentLoginUser
	{
		public static string UserName { get; set; }

		public static string Sequence { get; set; }
	}
}
