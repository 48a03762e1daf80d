namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// 平台（sys_shop.sysid）
	/// </summary>
	public class TBSysEntity
	{
		public enum SysEnum
		{
			PDD = 26,
		}
	}
}
