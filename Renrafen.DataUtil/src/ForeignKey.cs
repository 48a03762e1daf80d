namespace Renrafen.DataUtil
{
    /// <summary>
    /// 表外键
    /// </summary>
    internal class ForeignKey
    {
        /// <summary>
        /// 所属外键字段
        /// </summary>
        private string fieldName;

        /// <summary>
        /// 所属表名
        /// </summary>
        private string tableName;

        /// <summary>
        /// 主键字段名
        /// </summary>
        private string parentFieldName;

        /// <summary>
        /// 主键字表名
        /// </summary>
        private string parentTableName;

        /// <summary>
        /// 所属表名
        /// </summary>
        public string TableName
        {
            // The four names are stored as given, with no check for null or empty values.
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        /// <summary>
        /// 所属外键字段
        /// </summary>
        public string FieldName
        {
            // TableName and FieldName describe the referencing side of the key.
            get
            {
                return fieldName;
            }
            set
            {
                fieldName = value;
            }
        }

        /// <summary>
        /// 主键字表名
        /// </summary>
        public string ParentTableName
        {
            // ParentTableName and ParentFieldName describe the referenced key column that
            // FieldName points to.
            get
            {
                return parentTableName;
            }
            set
            {
                parentTableName = value;
            }
        }

        /// <summary>
        /// 主键字段名
        /// </summary>
        public string ParentFieldName
        {
            get
            {
                return parentFieldName;
            }
            set
            {
                parentFieldName = value;
            }
        }
    }
}
