namespace Renrafen.DataUtil
{
    /// <summary>
    /// 表索引
    /// </summary>
    internal class TableIndex
    {
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName { set; get; }

        /// <summary>
        /// 索引名
        /// </summary>
        public string IndexName { set; get; }

        /// <summary>
        /// 是否是主键索引
        /// </summary>
        public bool IsPrimaryKeyIndex { set; get; }

    }
}
