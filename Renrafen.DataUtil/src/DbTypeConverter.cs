using System;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 参数类型转换：由值得到DbType，由DbType（及字段的数据库类型名）得到各数据库的参数类型
    /// </summary>
    public static class DbTypeConverter
    {
        /// <summary>
        /// 根据值的类型得到参数的DbType
        /// </summary>
        public static DbType GetDbTypeByValue(object value)
        {
            if (value == null || value is DBNull)
                return DbType.String;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
            }
            if (value is byte[])
                return DbType.Binary;
            if (value is Guid)
                return DbType.Guid;
            return DbType.String;
        }

        /// <summary>
        /// MySql参数类型：有字段的数据库类型名（如varchar、longtext）时按类型名，否则按DbType
        /// </summary>
        public static MySqlDbType GetMySqlDbParameterType(DbType dbType, string typeName)
        {
            MySqlDbType mySqlType;
            switch ((typeName ?? "").ToLower())
            {
                case "int": return MySqlDbType.Int32;
                case "bigint": return MySqlDbType.Int64;
                case "smallint": return MySqlDbType.Int16;
                case "tinyint": return MySqlDbType.Byte;
                case "char": return MySqlDbType.String;
                case "": break;
                default:
                    if (Enum.TryParse(typeName, true, out mySqlType))
                        return mySqlType;
                    break;
            }
            switch (dbType)
            {
                case DbType.Boolean: return MySqlDbType.Bit;
                case DbType.Byte: return MySqlDbType.Byte;
                case DbType.Int16: return MySqlDbType.Int16;
                case DbType.Int32: return MySqlDbType.Int32;
                case DbType.Int64: return MySqlDbType.Int64;
                case DbType.Single: return MySqlDbType.Float;
                case DbType.Double: return MySqlDbType.Double;
                case DbType.Decimal: return MySqlDbType.Decimal;
                case DbType.DateTime: return MySqlDbType.DateTime;
                case DbType.Binary: return MySqlDbType.Blob;
                default: return MySqlDbType.VarChar;
            }
        }

        /// <summary>
        /// SqlServer（及SqlServerCe）参数类型：有字段的数据库类型名时按类型名，否则按DbType
        /// </summary>
        public static SqlDbType GetSqlDbParameterType(DbType dbType, string typeName)
        {
            SqlDbType sqlType;
            if (!string.IsNullOrEmpty(typeName) && Enum.TryParse(typeName, true, out sqlType))
                return sqlType;
            switch (dbType)
            {
                case DbType.Boolean: return SqlDbType.Bit;
                case DbType.Byte: return SqlDbType.TinyInt;
                case DbType.Int16: return SqlDbType.SmallInt;
                case DbType.Int32: return SqlDbType.Int;
                case DbType.Int64: return SqlDbType.BigInt;
                case DbType.Single: return SqlDbType.Real;
                case DbType.Double: return SqlDbType.Float;
                case DbType.Decimal: return SqlDbType.Decimal;
                case DbType.DateTime: return SqlDbType.DateTime;
                case DbType.Binary: return SqlDbType.Image;
                case DbType.Guid: return SqlDbType.UniqueIdentifier;
                default: return SqlDbType.NVarChar;
            }
        }

        /// <summary>
        /// Access（OleDb）参数类型
        /// </summary>
        public static OleDbType GetOleDbParameterType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.Boolean: return OleDbType.Boolean;
                case DbType.Byte: return OleDbType.UnsignedTinyInt;
                case DbType.Int16: return OleDbType.SmallInt;
                case DbType.Int32: return OleDbType.Integer;
                case DbType.Int64: return OleDbType.BigInt;
                case DbType.Single: return OleDbType.Single;
                case DbType.Double: return OleDbType.Double;
                case DbType.Decimal: return OleDbType.Decimal;
                case DbType.DateTime: return OleDbType.Date;
                case DbType.Binary: return OleDbType.Binary;
                case DbType.Guid: return OleDbType.Guid;
                default: return OleDbType.VarWChar;
            }
        }
    }
}
