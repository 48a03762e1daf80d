using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// Sql Server Ce连接
    /// </summary>
    internal class SqlCeConnectionDecorate : IDisposable
    {
        /// <summary>
        /// Sql Server Ce连接个数
        /// </summary>
        const int MAX_COUNT = 10;

        /// <summary>
        /// Sql Server Ce连接对象
        /// </summary>
        SqlCeConnection sqlConn;

        /// <summary>
        /// Sql Server Ce命令列表
        /// </summary>
        IList<SqlCeCommand> listSqlCmd;

        /// <summary>
        /// 初始化Sql Server Ce连接对象
        /// </summary>
        public SqlCeConnectionDecorate()
        {
            if (sqlConn == null)
            {
                sqlConn = new SqlCeConnection();
                listSqlCmd = new List<SqlCeCommand>();
            }
        }

        /// <summary>
        /// 初始化Sql Server Ce连接对象
        /// </summary>
        public SqlCeConnectionDecorate(string connString)
        {
            if (sqlConn == null)
            {
                sqlConn = new SqlCeConnection(connString);
                listSqlCmd = new List<SqlCeCommand>();
            }
        }

        /// <summary>
        /// 建议的Sql Server Ce连接对象
        /// </summary>
        internal SqlCeConnection SqlConn
        {
            // Every public member goes through this getter, so any use after Dispose has set the
            // connection to null throws here instead of reaching a disposed connection.
            get
            {
                if (sqlConn == null)
                {
                    throw new Exception("连接已销毁，无法再使用");
                }
                return sqlConn;
            }
        }

        /// <summary>
        /// 在数据库上开始数据库事务
        /// </summary>
        /// <param name="isolationLevel"></param>
        /// <returns></returns>
        public SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return this.SqlConn.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// 在一个打开的 SQL Server Everywhere 数据库连接上更改当前数据库。
        /// </summary>
        /// <param name="databaseName"></param>
        public void ChangeDatabase(string databaseName)
        {
            this.SqlConn.ChangeDatabase(databaseName);
        }

        /// <summary>
        /// 清空命令
        /// </summary>
        public void ClearAllCmd()
        {
            if (listSqlCmd != null)
            {
                if (listSqlCmd.Count > 0)
                {
                    foreach (SqlCeCommand cmd in listSqlCmd)
                    {
                        cmd.Dispose();
                    }
                }
                // Cached commands are disposed before the list is emptied, so a command handed out
                // earlier must not be used after this call.
                listSqlCmd.Clear();
            }
        }

        /// <summary>
        /// 关闭与数据源的连接。这是关闭任何打开连接的首选方法。
        /// </summary>
        public void Close()
        {
            // Cached commands are disposed before the connection is closed, so none of them
            // outlives the open connection.
            ClearAllCmd();
            this.SqlConn.Close();
        }

        /// <summary>
        /// 获取或设置用于打开 SQL Server 数据库的字符串。
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return this.SqlConn.ConnectionString;
            }
            set
            {
                this.SqlConn.ConnectionString = value;
            }
        }

        /// <summary>
        /// 实际创建命令
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>
        private SqlCeCommand GetCommand(CommandType commandType, string commandText)
        {
            // Commands are cached by CommandType plus CommandText. The returned instance stays
            // owned by this cache and is handed out again for the same pair, so it is disposed
            // here rather than by the caller.
            SqlCeCommand findCmd = null;
            SqlCeCommand cmd = null;
            //有效的命令最后放到列表的最后面
            //为何要从后往前遍历，因为有经常使用的命令有可能多次使用
            //所以要尽可能的多命中
            for (int i = listSqlCmd.Count - 1; i >= 0; i--)
            {
                cmd = listSqlCmd[i];
                if (cmd.CommandType == commandType && cmd.CommandText == commandText)
                {
                    findCmd = cmd;
                    break;
                }
            }
            if (findCmd == null)
            {
                // At 10 or more cached commands, every command without a transaction is evicted,
                // not just the oldest. Commands bound to a transaction are kept, so the list can
                // still hold 10 or more afterwards.
                if (listSqlCmd.Count >= MAX_COUNT)
                {
                    for (int i = 0; i < listSqlCmd.Count; i++)
                    {
                        if (listSqlCmd[i].Transaction == null)
                        {
                            try
                            {
                                listSqlCmd[i].Dispose();
                            }
                            catch (Exception er)
                            {
                                // A failed Dispose is only logged; the command is still removed
                                // from the list.
                                CommonUtil.Log.WriteLog("销毁命令对象时出现异常", er);
                            }
                            listSqlCmd.RemoveAt(i);
                            // RemoveAt shifts the next element down to index i, so the index is
                            // stepped back to avoid skipping it.
                            i--;
                        }
                    }
                }
                findCmd = this.SqlConn.CreateCommand();
                findCmd.CommandType = commandType;
                findCmd.CommandText = commandText;
                listSqlCmd.Add(findCmd);
            }
            else
            {
                // A hit is moved to the end, which keeps the list in most-recently-used order for
                // the backward search above.
                listSqlCmd.Remove(findCmd);
                listSqlCmd.Add(findCmd);
            }
            return findCmd;
        }

        /// <summary>
        /// 创建命令
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public SqlCeCommand CreateCommand(CommandType commandType, string commandText)
        {
            return GetCommand(commandType, commandText);
        }

        /// <summary>
        /// 获取要连接到的数据库服务器的名称。属性的值为只读。
        /// </summary>
        public string DataSource
        {
            get
            {
                return this.SqlConn.DataSource;
            }
        }

        /// <summary>
        /// 获取当前数据库或连接打开后要使用的数据库的名称。属性的值为只读。
        /// </summary>
        public string Database
        {
            get
            {
                return this.SqlConn.Database;
            }
        }

        /// <summary>
        /// 使用 ConnectionString 属性指定的设置打开数据库连接。
        /// </summary>
        public void Open()
        {
            this.SqlConn.Open();
        }

        /// <summary>
        /// 获取 SQL Server 实例的版本字符串。属性的值为只读。
        /// </summary>
        public string ServerVersion
        {
            get
            {
                return this.SqlConn.ServerVersion;
            }
        }

        /// <summary>
        /// 连接的状态
        /// </summary>
        public ConnectionState State
        {
            get
            {
                return this.SqlConn.State;
            }
        }

        #region IDisposable 成员
        /// <summary>
        /// 销毁
        /// </summary>
        public void Dispose()
        {
            // Commands are cleared first, while the connection still exists. Dispose then sets the
            // connection to null, so a second call skips the close and dispose steps.
            ClearAllCmd();
            if (sqlConn != null)
            {
                // Close is only attempted in the active states; a connection that is already
                // closed or broken goes straight to Dispose.
                if (this.SqlConn.State == ConnectionState.Connecting || this.SqlConn.State == ConnectionState.Open ||
                    this.SqlConn.State == ConnectionState.Executing || this.SqlConn.State == ConnectionState.Fetching)
                {
                    this.SqlConn.Close();
                }
            }
            if (sqlConn != null)
            {
                sqlConn.Dispose();
                sqlConn = null;
            }
        }

        #endregion
    }
}
