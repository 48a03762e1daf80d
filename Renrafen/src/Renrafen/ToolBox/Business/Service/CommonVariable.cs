namespace Renrafen.ToolBox.Business.Service
{
    /// <summary>
    /// 更新数据（服务器下发的“字段|字段;行”文本）用到的常量
    /// </summary>
    public static class CommonVariable
    {
        /// <summary>字节数组类型的数据前的标记，其后为数据的字符串形式</summary>
        public const string UpdateDataByteTypeStr = "byte[]:";

        /// <summary>行分隔符</summary>
        public const string UpdateDataRowSplit = ";";

        /// <summary>找实体类时跳过的程序集</summary>
        public const string BusinessDllFileFullNameFlag = "DevExpress";

        /// <summary>实体类的基类名</summary>
        public const string EntityBaseName = "BaseEntity";
    }
}
