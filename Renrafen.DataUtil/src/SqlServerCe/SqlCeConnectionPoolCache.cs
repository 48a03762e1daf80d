using System.Collections.Generic;

using Renrafen.CommonUtil;

namespace Renrafen.DataUtil.SqlServerCe
{
    /// <summary>
    /// Sql Ce连接池
    /// </summary>
    public static class SqlCeConnectionPoolCache
    {
        //连接池
        private static Dictionary<string, SqlCeConnectionPool> _dicConnectionPool = new Dictionary<string, SqlCeConnectionPool>();

        private static object lockObj = new object();

        /// <summary>
        /// 获取连接池
        /// </summary>
        /// <param name="connString">连接字符串</param>
        /// <returns></returns>
        public static SqlCeConnectionPool GetConnectionPool(string connString)
        {
            lock (lockObj)
            if (_dicConnectionPool.ContainsKey(connString))
            {
                return _dicConnectionPool[connString];
            }
            else
            {
                lock (lockObj)
                {
                    if (!_dicConnectionPool.ContainsKey(connString))
                    {
                        _dicConnectionPool[connString] = new SqlCeConnectionPool();
                    }
                    return _dicConnectionPool[connString];
                }
            }
        }

        /// <summary>
        /// 关闭连接池中所有连接
        /// </summary>
        public static void CloseAllPoolConn()
        {
            if (_dicConnectionPool.Count > 0)
            {
                foreach (KeyValuePair<string, SqlCeConnectionPool> item in _dicConnectionPool)
                {
                    item.Value.CloseAllConnection();
                }
            }
        }
    }
}
