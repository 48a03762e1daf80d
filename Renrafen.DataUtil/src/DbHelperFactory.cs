using System;
using System.Data;
using System.Data.OleDb;

using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// 数据库操作工厂类
    /// </summary>
    internal class DbHelperFactory
    {
        /// <summary>
        /// 获取数据库操作辅助类
        /// </summary>
        /// <returns>返回数据库操作辅助类接口</returns>
        internal static IDbHelper GetDbHelper()
        {
            // Reads AppConfig.DbType on every call and returns a new helper each time; the helper
            // is IDisposable, so the caller must dispose it.
            if (AppConfig.DbType.Equals(DbTypeEnum.Access))
            {
                return new AccessHelper();
            }
            else if (AppConfig.DbType.Equals(DbTypeEnum.SqlServerCe))
            {
                return new SqlServerCeHelper();
            }
            else if (AppConfig.DbType.Equals(DbTypeEnum.MySql))
            {
                return new MySqlHelper();
            }
            else
            {
                // Any other value, including an unlisted enum value, falls back to SQL Server.
                return new SqlServerHelper();
            }
        }

        /// <summary>
        /// 获取数据库操作辅助类
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        /// <param name="connString">连接字符串</param>
        /// <returns>返回数据库操作辅助类接口</returns>
        internal static IDbHelper GetDbHelper(DbTypeEnum dbType, string connString)
        {
            // Keep this mapping in step with the overload above; connString is passed on
            // unchecked.
            if (dbType.Equals(DbTypeEnum.Access))
            {
                return new AccessHelper(connString);
            }
            else if (dbType.Equals(DbTypeEnum.SqlServerCe))
            {
                return new SqlServerCeHelper(connString);
            }
            else if (dbType.Equals(DbTypeEnum.MySql))
            {
                return new MySqlHelper(connString);
            }
            else
            {
                return new SqlServerHelper(connString);
            }
        }
    }
}
