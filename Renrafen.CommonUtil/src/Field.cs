using System;
using System.Data;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据表的字段：结构信息与值
    /// </summary>
    public class Field
    {
        public string FieldName { get; set; }

        public object FieldValue { get; set; }

        public DbType FieldType { get; set; }

        /// <summary>
        /// 数据库中的类型名称
        /// </summary>
        public string FieldTypeString { get; set; }

        public string FieldDesc { get; set; }

        public object DefaultValue { get; set; }

        public bool HasDefault { get; set; }

        public bool IsKey { get; set; }

        public bool Is_Nullable { get; set; }

        public bool AutoIncrease { get; set; }

        public Field Clone()
        {
            return (Field)MemberwiseClone();
        }

        /// <summary>
        /// 值与字段类型不匹配时，把值强制转换成字段类型后再设置
        /// </summary>
        public void ForcibleSetFieldValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                FieldValue = null;
                return;
            }
            switch (FieldType)
            {
                case DbType.Boolean: FieldValue = DataConvert.ToBoolean(value); break;
                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32: FieldValue = DataConvert.ToInt(value); break;
                case DbType.Int64: FieldValue = DataConvert.ToLong(value); break;
                case DbType.Currency:
                case DbType.Decimal: FieldValue = DataConvert.ToDecimal(value); break;
                case DbType.Single:
                case DbType.Double: FieldValue = DataConvert.ToDouble(value); break;
                case DbType.Date:
                case DbType.DateTime: FieldValue = DataConvert.ToDateTime(value); break;
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                case DbType.String:
                case DbType.StringFixedLength: FieldValue = DataConvert.ToString(value); break;
                default: FieldValue = value; break;
            }
        }
    }
}
