namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 数据操作类型（采集或上传的一种流程）
    /// </summary>
    public class DataOpeType
    {
        public OpeTypeEnum OpeType { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// 操作内容：操作对应的表和字段
    /// </summary>
    public class OperateContent
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string Tablename { get; set; }

        public string Fieldname { get; set; }
    }

    /// <summary>
    /// 步骤临时数据里的键
    /// </summary>
    public static class DataTypeKey
    {
        /// <summary>
        /// 操作失败原因
        /// </summary>
        public const string FailRs = "failrs";

        /// <summary>
        /// 主表主键
        /// </summary>
        public const string MainprimaryKey = "mainprimarykey";
    }
}
