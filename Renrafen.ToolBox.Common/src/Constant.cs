namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 常量
	/// </summary>
	public static class Constant
	{
		/// <summary>服务器返回错误信息的前缀</summary>
		public const string SERVER_ERRORMESSAGE_PRFIX = "ERROR:";

		/// <summary>京东配置（AppConfig的节、键）</summary>
		public const string MAP_JD_SYS_CONFIG = "JDSysConfig";
		public const string JD_CMS = "JDCms";

		/// <summary>基础数据：压缩后Base64的数据前缀、Base64二进制字段前缀</summary>
		public const string HAESE_ZIPBASE64_PRFIX = "ZIPBASE64:";
		public const string HAESE_CHAR_PRFIX = "BASE64:";

		/// <summary>基础数据字段里分隔符的转义：ENTER还原为中文分号，RETURN还原为英文分号</summary>
		public const string SPLIT_CHAR_ZH = "；";
		public const string SPLIT_CHAR_EN = ";";
		public const string SPLIT_CHAR_ENTER = "{SPLIT_ZH}";
		public const string SPLIT_CHAR_RETURN = "{SPLIT_EN}";

		/// <summary>表格数据（尺码表）的表名</summary>
		public const string TABLENAME_BILLLIST = "Sys_billList";
		public const string TABLENAME_BILLLISTZH = "尺码表";

		public const string SYSDEFAULT_DATETIMEFORMAT = "yyyy-MM-dd HH:mm:ss";

		/// <summary>实体基类的类名</summary>
		public const string ASSEMBLY_BASEENTITY = "BaseEntity";
	}
}
