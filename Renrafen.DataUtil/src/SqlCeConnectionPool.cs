using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// Sql Ce连接池
    /// </summary>
    public class SqlCeConnectionPool
    {
        //连接池
        private Dictionary<Thread, IList<SqlCeConnectionDecorate>> _dicConnectionPool = null;
        private IList<SqlCeConnectionDecorate> _connList = null;
        private Thread _recycleThread = null;
        public SqlCeConnectionPool()
        {
            _dicConnectionPool = new Dictionary<Thread, IList<SqlCeConnectionDecorate>>();
            _connList = new List<SqlCeConnectionDecorate>();
            _recycleThread = new Thread(new ThreadStart(RecycleConnection));
            _recycleThread.IsBackground = true;
            _recycleThread.Start();
        }



        /// <summary>
        /// 回收数据库连接
        /// </summary>
        private void RecycleConnection()
        {
            while (true)
            {
                try
                {
                    lock (_dicConnectionPool)
                    if (_dicConnectionPool.Count > 0)
                    {
                        //收集需要关闭的连接
                        IList<SqlCeConnectionDecorate> lsNeedCloseConnList = new List<SqlCeConnectionDecorate>();

                        //收集需要释放的连接
                        IList<SqlCeConnectionDecorate> lsNedDisposeConnList = new List<SqlCeConnectionDecorate>();

                        //收集需要从连接列表移除的连接
                        IList<SqlCeConnectionDecorate> lsNedRemoveConnList = new List<SqlCeConnectionDecorate>();

                        //收集需要移除的线程
                        IList<Thread> lsNeedRemoveThread = new List<Thread>();

                        foreach (KeyValuePair<Thread, IList<SqlCeConnectionDecorate>> item in _dicConnectionPool)
                        {
                            if (item.Key.IsAlive == false)
                            {
                                foreach (SqlCeConnectionDecorate itemConn in item.Value)
                                {
                                    try
                                    {
                                        if (itemConn.State != ConnectionState.Closed)
                                        {
                                            lsNeedCloseConnList.Add(itemConn);
                                        }
                                        if (_connList.Contains(itemConn))
                                        {
                                            lsNedRemoveConnList.Add(itemConn);
                                        }
                                        lsNedDisposeConnList.Add(itemConn);
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.WriteLog(ex);
                                    }
                                }
                                item.Value.Clear();
                                lsNeedRemoveThread.Add(item.Key);
                            }
                        }

                        for (int i = 0; i < lsNeedCloseConnList.Count; i++)
                        {
                            SqlCeConnectionDecorate itemConn = lsNeedCloseConnList[i];
                            if (itemConn.State != ConnectionState.Closed)
                            {
                                itemConn.Close();
                            }
                        }

                        for (int i = 0; i < lsNedDisposeConnList.Count; i++)
                        {
                            SqlCeConnectionDecorate itemConn = lsNedDisposeConnList[i];
                            if (itemConn != null)
                            {
                                itemConn.Dispose();
                            }
                        }

                        for (int i = 0; i < lsNedRemoveConnList.Count; i++)
                        {
                            SqlCeConnectionDecorate itemConn = lsNedRemoveConnList[i];
                            if (_connList.Contains(itemConn))
                            {
                                _connList.Remove(itemConn);
                            }
                        }

                        for (int i = 0; i < lsNeedRemoveThread.Count; i++)
                        {
                            if (_dicConnectionPool.ContainsKey(lsNeedRemoveThread[i]))
                            {
                                _dicConnectionPool.Remove(lsNeedRemoveThread[i]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("回收数据库连接时出现异常，"+ ex);
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// 关闭连接池中所有连接
        /// </summary>
        public void CloseAllConnection()
        {
            for (int i = 0; i < _connList.Count; i++)
            {
                if (_connList[i].State != ConnectionState.Closed)
                {
                    _connList[i].Close();
                }
            }
        }

        /// <summary>
        /// 连接池中总连接数
        /// </summary>
        public int ConnectionCount
        {
            get
            {
                return _connList.Count;
            }
        }

        internal void OpenConnection(SqlCeConnectionDecorate conn)
        {
            if (conn.State != ConnectionState.Open && conn.State != ConnectionState.Executing)
            {
                conn.Open();
            }

            if (!_connList.Contains(conn))
            {
                _connList.Add(conn);
            }
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        internal SqlCeConnectionDecorate OpenConnection(string connString)
        {
            SqlCeConnectionDecorate conn = null;
            int threadID = Thread.CurrentThread.ManagedThreadId;
            lock (_dicConnectionPool)
            foreach (KeyValuePair<Thread, IList<SqlCeConnectionDecorate>> item in _dicConnectionPool)
            {
                if (item.Key.ManagedThreadId == threadID)
                {
                    foreach (SqlCeConnectionDecorate itemConn in item.Value)
                    {
                        conn = itemConn;
                        if (!_connList.Contains(conn))
                        {
                            _connList.Add(conn);
                        }

                        if (item.Value.Contains(conn))
                        {
                            item.Value.Remove(conn);
                        }

                        if (conn.State != ConnectionState.Open && conn.State != ConnectionState.Executing)
                        {
                            conn.Open();
                        }
                        return conn;
                    }
                }
            }

            conn = new SqlCeConnectionDecorate(connString);
            conn.Open();
            if (!_connList.Contains(conn))
            {
                _connList.Add(conn);
            }
            return conn;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="conn">要关闭的连接</param>
        internal void CloseConnection(SqlCeConnectionDecorate conn)
        {
            if (conn == null)
            {
                return;
            }
            conn.ClearAllCmd();

            int threadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
            lock (_dicConnectionPool)
            foreach (KeyValuePair<Thread, IList<SqlCeConnectionDecorate>> item in _dicConnectionPool)
            {
                if (item.Key.ManagedThreadId == threadID)
                {

                    if (item.Value.Contains(conn))
                    {
                        return;
                    }
                    else
                    {
                        if (item.Value.Count > 3)
                        {
                            if (conn.State != ConnectionState.Closed)
                            {
                                conn.Close();
                            }
                            if (_connList.Contains(conn))
                            {
                                _connList.Remove(conn);
                            }
                            conn.Dispose();
                        }
                        else
                        {
                            item.Value.Add(conn);
                            if (!_connList.Contains(conn))
                            {
                                _connList.Add(conn);
                            }
                        }
                        return;
                    }
                }
            }


            lock (_dicConnectionPool)
            {
                IList<SqlCeConnectionDecorate> lsConn = new List<SqlCeConnectionDecorate>();
                lsConn.Add(conn);
                if (!_dicConnectionPool.ContainsKey(System.Threading.Thread.CurrentThread))
                {
                    _dicConnectionPool.Add(System.Threading.Thread.CurrentThread, lsConn);
                }
                if (!_connList.Contains(conn))
                {
                    _connList.Add(conn);
                }
            }

        }
    }
}
