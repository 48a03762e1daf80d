using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Renrafen.CommonUtil;
using System.Data;
using System.Data.Common;
namespace Renrafen.DataUtil
{
    internal class AccessHelper : IDbHelper
    {
        private static object lockObj = new object();

        private static IList<string> tables = new List<string>();

        private static IList<string> views = new List<string>();

        private static System.Collections.Hashtable tablePrimaryKeys = new System.Collections.Hashtable();

        private static System.Collections.Hashtable tableColumns = new System.Collections.Hashtable();

        private static System.Collections.Hashtable tableForeign_Keys = new System.Collections.Hashtable();

        private OleDbConnection oleConn;

        private OleDbTransaction oleTrans;

        private static System.Collections.Generic.IList<OleDbTransaction> oleTransList = new List<OleDbTransaction>();

        private string connString;

        private bool useTrans;

        private bool isBusying;

        private int beginNum;

        private bool disposed;

        public AccessHelper(string connString)
        {
            if (connString == null || connString.Trim().Length <= 0)
            {
                connString = AppConfig.Access_Conn;
            }

            oleConn = new OleDbConnection(connString);
            oleTrans = null;
            this.connString = connString;
            useTrans = false;
            isBusying = true;
            disposed = false;
          
        }
        public AccessHelper()
        {
           string strConnStr= AppConfig.Access_Conn;
            oleConn = new OleDbConnection(strConnStr);
            oleTrans = null;
            connString = strConnStr;
            useTrans = false;
            isBusying = true;
            disposed = false;
        }
        #region IDbHelper 成员属性

        public DbTypeEnum DataBaseType
        {
            get { return DbTypeEnum.Access; }

        }

        public int GetLastInsertId(string tableName, string idFieldName)
        {
            string strSql = "select max([" + idFieldName + "]) from " + tableName;

            return DataConvert.ToInt(ExecuteScalar(strSql));
        }

        /// <summary>
        /// 执行状态
        /// </summary>
        public bool IsBusying
        {
            get { return isBusying; }
            set { isBusying = value; }
        }
        #endregion

        #region 私有函数
        private void OpenConnection()
        {
            if (oleConn != null)
            {
                if (!oleConn.State.Equals(ConnectionState.Open))
                {
                    oleConn.Open();
                }
            }
            else
            {
                oleConn = new OleDbConnection(connString);
                oleConn.Open();
                isBusying = true;
            }
        }
        private void CloseConnection()
        {
            oleConn.Close();
            isBusying = false;
            oleConn = null;
        }

        #endregion

        #region IDbHelper 成员
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, CommandType.Text);
        }
        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            return ExecuteNonQuery(sql, cmdType, null);
        }

        public int ExecuteNonQuery(string sql, IList<DbParameter> listParameter)
        {
            return ExecuteNonQuery(sql, CommandType.Text, listParameter);
        }

        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
        }

        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            //OleDb不支持设置超时时间
            int tryCount = 0;
            return ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
        }

        private int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {  
            int num = 0;
            OleDbCommand cmd = null;
            bool continueExe = false;

            try
            {
                cmd = new OleDbCommand();
                if (!useTrans)
                {
                    OpenConnection();
                    cmd.Connection = oleConn;
                }
                else
                {
                    cmd.Connection = oleConn;
                    cmd.Transaction = oleTrans;
                }
                cmd.CommandText = sql;
                cmd.CommandType = cmdType;
                PrepareParameters(cmd, listParameter);

                num = cmd.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {

                if (ex.Message != null && ex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    continueExe = true;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (continueExe)
                {
                    tryCount++;
                    num = ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
                }
                else
                {
                    if (!useTrans)
                    {
                        CloseConnection();
                    }
                    if (cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }

            return num;
        }
        //判断是否是数字类型
        private bool IsNumType(DbType dbType)
        {
            if (dbType == DbType.Int16 || dbType == DbType.Int32 || dbType == DbType.Int64 || dbType == DbType.UInt16 || dbType == DbType.UInt32 || dbType == DbType.UInt64)
            {
                return true;
            }
            return false;
        }
        //替换亿的:parameter为直接提交数值
        private void RepalceSql(ref string sql, DbParameter param)
        {
            if (sql == null)
            {
                return;
            }
            sql = sql.Trim();
            string str = "";
            if (param.Value == null || param.Value == DBNull.Value)
            {
                str = " null ";
            }
            else
            {
                str = Convert.ToInt32(param.Value).ToString();
            }
            string middleStr = "|thisIsMyTempStr|";
            int index;
            string flag;
            for (index = sql.IndexOf(param.ParameterName); index >= 0; )
            {
                if (index + param.ParameterName.Length == sql.Length)
                {
                    sql = sql.Replace(param.ParameterName, str);
                }
                else
                {

                    flag = sql.Substring(index + param.ParameterName.Length, 1);
                    if (flag == " " || flag == "," || flag == ")" || flag == "\r" || flag == "\n" || flag == "\t" || flag == ";")
                    {
                        if (index > 0)
                        {
                            sql = sql.Substring(0, index) + str + sql.Substring(index + param.ParameterName.Length);
                        }
                        else
                        {
                            sql = str + sql.Substring(index + param.ParameterName.Length);
                        }
                    }
                    else
                    {
                        if (index > 0)
                        {
                            sql = sql.Substring(0, index) + middleStr + sql.Substring(index + param.ParameterName.Length);
                        }
                        else
                        {
                            sql = middleStr + sql.Substring(index + param.ParameterName.Length);
                        }
                    }
                }
                index = sql.IndexOf(param.ParameterName);
            }
            sql = sql.Replace(middleStr, param.ParameterName);
        }
        //准备OLeCommond
        private void PrepareParameters(OleDbCommand oleCmd, IList<DbParameter> listParameter)
        {
            if (oleCmd == null || listParameter == null)
            {
                return;
            }
            string sql = oleCmd.CommandText;
            OleDbParameter oleParam = null;
            foreach (DbParameter param in listParameter)
            {
                //如果是数值类型，替换掉sql语句中相应的内容
                if (IsNumType(param.DbType))
                {
                    RepalceSql(ref sql, param);
                }
                else //如果不是数值类型就填充参数
                {
                    oleParam = new OleDbParameter();
                    oleParam.DbType = param.DbType;
                    oleParam.Direction = param.Direction;
                    oleParam.IsNullable = true;
                    oleParam.OleDbType = DbTypeConverter.GetOleDbParameterType(param.DbType);
                    oleParam.ParameterName = param.ParameterName;

                    oleParam.Value = OperateParamValue(param.Value);
                    oleCmd.Parameters.Add(oleParam);
                }
            }
            oleCmd.CommandText = sql;
        }
        //处理参数的值，时间类型按yyyy-MM-dd格式存放到access中，否则access不认
        private object OperateParamValue(object paramValue)
        {
            if (paramValue == null)
            {
                return DBNull.Value;
            }

            if (paramValue.GetType().Equals(typeof(DateTime)))
            {

                //2003-07-15 09:10:30

                return ((DateTime)paramValue).ToString("yyyy-MM-dd HH:mm:ss");

            }
            else
            {
                return paramValue;
            }
        }

        /// <summary>
        /// 返回单个结果
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, CommandType.Text);
        }
        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            return ExecuteScalar(sql, cmdType, null);
        }

        public object ExecuteScalar(string sql, IList<DbParameter> listParameter)
        {
            return ExecuteScalar(sql, CommandType.Text, listParameter);
        }

        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
        }
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            //OleDb不支持设置超时时间
            int tryCount = 0;
            return ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
        }
        private object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {
            object o = null;
            OleDbCommand cmd = null;
            bool continueExe = false;
            try
            {
                cmd = new OleDbCommand();
                if (!useTrans)
                {
                    OpenConnection();
                    cmd.Connection = oleConn;
                }
                else
                {
                    cmd.Connection = oleConn;
                    cmd.Transaction = oleTrans;
                }
                cmd.CommandText = sql;
                cmd.CommandType = cmdType;
                PrepareParameters(cmd, listParameter);
                o = cmd.ExecuteScalar();
            }
            catch (OleDbException ex)
            {

                if (ex.Message != null && ex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    continueExe = true;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (continueExe)
                {
                    tryCount++;
                    o = ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
                }
                else
                {
                    if (!useTrans)
                    {
                        CloseConnection();
                    }
                    if (cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// 返回Table
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string sql)
        {
            return GetDataTable(sql, CommandType.Text);
        }
        public DataTable GetDataTable(string sql, CommandType cmdType)
        {
            return GetDataTable(sql, cmdType, null);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter)
        {

            return GetDataTable(sql, CommandType.Text, listParameter);
        }

        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, ref tryCount);
        }

        private DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {
            DataTable table = new DataTable();
            OleDbDataAdapter adapter = null;
            OleDbCommand cmd = null;
            bool continueExe = false;
            try
            {
                cmd = new OleDbCommand();
                if (!useTrans)
                {
                    OpenConnection();
                    cmd.Connection = oleConn;
                }
                else
                {
                    cmd.Connection = oleConn;
                    cmd.Transaction = oleTrans;
                }
                cmd.CommandText = sql;
                cmd.CommandType = cmdType;
                PrepareParameters(cmd, listParameter);

                adapter = new OleDbDataAdapter();

                adapter.SelectCommand = cmd;
                adapter.Fill(table);


            }
            catch (OleDbException ex)
            {

                if (ex.Message != null && ex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    continueExe = true;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (continueExe)
                {
                    tryCount++;
                    table = GetDataTable(sql, cmdType, listParameter, ref tryCount);

                }
                else
                {
                    if (!useTrans)
                    {
                        CloseConnection();
                    }
                    if (cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                    if (adapter != null)
                    {
                        adapter.Dispose();
                        adapter = null;
                    }
                }
            }
            return table;
        }
        public DataTable GetDataTable(string sql, long pageIndex, long pageSize)
        {
            return GetDataTable(sql, CommandType.Text, pageIndex, pageSize);
        }
        public DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize)
        {
            return GetDataTable(sql, cmdType, null, pageIndex, pageSize);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            return GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize);
        }
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
        }
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, int timeOut)
        {
            //OleDb不支持设置超时时间
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
        }
        private DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, ref int tryCount)
        {
            DataTable table = new DataTable();

            long pageBeginIndex = 0;
            long pageEndIndex = 0;
            long dataIndex = 0;
            DataRow newRow = null;
            OleDbDataReader reader = null;
            OleDbCommand cmd = null;
            bool continueExe = false;

            try
            {
                pageBeginIndex = pageSize * (pageIndex - 1);
                pageEndIndex = pageBeginIndex + pageSize - 1;
                cmd = new OleDbCommand();

                if (!useTrans)
                {
                    OpenConnection();
                    cmd.Connection = oleConn;
                }
                else
                {
                    cmd.Connection = oleConn;
                    cmd.Transaction = oleTrans;
                }
                cmd.CommandText = sql;
                cmd.CommandType = cmdType;
                PrepareParameters(cmd, listParameter);
                reader = cmd.ExecuteReader();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                while (reader.Read())
                {
                    dataIndex++;
                    if (dataIndex > pageBeginIndex)
                    {
                        newRow = table.NewRow();
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            newRow[i] = reader.GetValue(i);
                        }
                        table.Rows.Add(newRow);
                    }
                    if (dataIndex > pageEndIndex)
                    {
                        break;
                    }
                }
            }
            catch (OleDbException ex)
            {

                if (ex.Message != null && ex.Message.IndexOf("锁定") >= 0 && tryCount < 10)
                {
                    continueExe = true;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (continueExe)
                {
                    tryCount++;
                    table = GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
                }
                else
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                        reader = null;
                    }
                    if (!useTrans)
                    {
                        CloseConnection();
                    }
                    if (cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }

            return table;

        }
        #endregion

        #region 事物处理

        /// <summary>
        /// 启用事物
        /// </summary>
        public void BeginTransaction()
        {
            BeginTransaction(IsolationLevel.ReadUncommitted);
        }
        /// <summary>
        /// 启用事物
        /// </summary>
        /// <param name="level"></param>
        public void BeginTransaction(IsolationLevel level)
        {
            try
            {
                OpenConnection();
                if (!useTrans)
                {
                    while (oleTransList.Count > 0)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    oleTrans = oleConn.BeginTransaction(level);
                    oleTransList.Add(oleTrans);
                    useTrans = true;
                    
                }
                else
                {
                    beginNum++;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {

            }
        }
        /// <summary>
        /// 提交
        /// </summary>
        public void Commit()
        {
            try
            {
                if (beginNum == 0 && oleConn != null && oleTrans != null)
                {
                    oleTrans.Commit();
                    oleTransList.Remove(oleTrans);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (beginNum == 0)
                {
                    if (oleConn != null)
                    {
                        useTrans = false;
                        isBusying = false;
                        if (oleTrans != null)
                        {
                            oleTransList.Remove(oleTrans);
                            oleTrans.Dispose();
                        }
                        oleTrans = null;
                        CloseConnection();
                    }
                }
                else
                {  
                    beginNum--;
                }
            }
        }
        /// <summary>
        /// 回滚
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (beginNum == 0 && oleConn != null && oleTrans != null)
                {
                    oleTrans.Rollback();
                    oleTransList.Remove(oleTrans);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (beginNum == 0)
                {
                    if (oleConn != null)
                    {
                        useTrans = false;
                        isBusying = false;
                        if (oleTrans != null)
                        {
                            oleTransList.Remove(oleTrans);
                            oleTrans.Dispose();
                        }
                        oleTrans = null;
                        oleConn.Dispose();
                        oleConn = null;
                    }
                }
                else
                {
                    beginNum--;
                }
            }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (oleConn != null)
                    {
                        oleConn.Dispose();
                        oleConn = null;
                    }
                    if (oleTrans != null)
                    {
                        oleTransList.Remove(oleTrans);
                    }
                    oleTrans = null;

                }
            }
            disposed = true;
        }

        #endregion

        #region 数据库架构

        /// <summary>
        /// 重新加载数据库的架构信息，数据库架构如果变更需要调用此方法
        /// </summary>
        public void ReloadDbSchema()
        {
            tables.Clear();
            views.Clear();
            tableColumns.Clear();
            tablePrimaryKeys.Clear();
            tableForeign_Keys.Clear();

            GetTablesAndViews();
            GetPrimary_Keys();
            GetColumns();
            GetForeignKeys();
        }
        /// <summary>
        /// 返回指定表或视图的字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public IList<Field> GetFields(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return null;
            }
            GetColumns();

            tableName = tableName.Trim().ToLower();

            if (!tableColumns.ContainsKey(tableName))
            {
                return null;
            }

            IList<Field> colList = new List<Field>();

            IList<Field> tableCols = (IList<Field>)tableColumns[tableName];
            foreach (Field col in tableCols)
            {
                colList.Add(col.Clone());
            }
            return colList;
        }

        public Field GetField(string tableName, string columnName)
        {
            if (tableName == null || tableName.Trim().Length <= 0 || columnName == null || columnName.Trim().Length <= 0)
            {
                return null;
            }
            GetColumns();

            tableName = tableName.Trim().ToLower();

            if (!tableColumns.ContainsKey(tableName))
            {
                return null;
            }

            columnName = columnName.ToLower().Trim();

            IList<Field> colList = (IList<Field>)tableColumns[tableName];
            foreach (Field col in colList)
            {
                if (col.FieldName == columnName)
                {
                    return col.Clone();
                }
            }
            return null;
        }
        /// <summary>
        /// 检测指定的表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool IfExistTable(string tableName)
        {

            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return false;
            }

            GetTablesAndViews();
            foreach (string t in tables)
            {
                if (t.ToLower().Trim() == tableName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检测指定的视图是否存在
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public bool IfExistView(string viewName)
        {
            if (viewName == null || viewName.Trim().Length <= 0)
            {
                return false;
            }

            GetTablesAndViews();
            foreach (string v in views)
            {
                if (v.ToLower().Trim() == viewName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }

        #region 获得数据库架构

        private void GetTablesAndViews()
        {
            if (views.Count > 0 || tables.Count > 0)
            {
                return;
            }
            DataTable tbl = GetSchemaTable(OleDbSchemaGuid.Tables, null);
            //锁定代码块，防止并发执行时出问题
            lock (lockObj)
            {
                ////////防止重复加载//////////
                if (views.Count > 0 || tables.Count > 0)
                {
                    return;
                }
                foreach (DataRow row in tbl.Rows)
                {
                    if (row["TABLE_TYPE"].ToString().ToUpper() == "VIEW")
                    {
                        views.Add(row["TABLE_NAME"].ToString());
                    }
                    else if (row["TABLE_TYPE"].ToString().ToUpper() == "TABLE")
                    {
                        tables.Add(row["TABLE_NAME"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 主键
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private bool IsPK(string tableName, string fieldName)
        {
            if (fieldName == null || tableName == null)
            {
                return false;
            }
            GetPrimary_Keys();
            IList<string> keys;
            if (tablePrimaryKeys.ContainsKey(tableName))
            {
                keys = (IList<string>)tablePrimaryKeys[tableName];
                foreach (string key in keys)
                {
                    if (fieldName.ToLower().Trim() == key.ToLower().Trim())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private void GetPrimary_Keys()
        {
            if (tablePrimaryKeys.Count > 0)
            {
                return;
            }
            DataTable tbl = GetSchemaTable(OleDbSchemaGuid.Primary_Keys, null);
            int rowCount = tbl.Rows.Count;
            if (rowCount > 0)
            {
                string tableName = null;
                IList<string> keys = null;
                for (int i = 0; i < rowCount; i++)
                {
                    tableName = tbl.Rows[i]["TABLE_NAME"].ToString().Trim().ToLower();
                    if (tablePrimaryKeys.ContainsKey(tableName))
                    {
                        keys = (IList<string>)tablePrimaryKeys[tableName];
                        keys.Add(tbl.Rows[i]["COLUMN_NAME"].ToString().ToLower().Trim());
                    }
                    else
                    {
                        keys = new List<string>();
                        keys.Add(tbl.Rows[i]["COLUMN_NAME"].ToString().ToLower().Trim());
                        tablePrimaryKeys.Add(tableName, keys);
                    }
                }
            }
        }
        /// <summary>
        /// 获得指定表的主键
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public IList<string> GetPrimaryKeys(string tableName)
        {
            IList<string> keys = new List<string>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return keys;
            }
            GetPrimary_Keys();
            tableName = tableName.Trim().ToLower();
            if (tablePrimaryKeys.ContainsKey(tableName))
            {
                keys = (IList<string>)tablePrimaryKeys[tableName];
            }
            return keys;
        }

        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            IList<ChildTableRelInfo> childTables = new List<ChildTableRelInfo>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return childTables;
            }
            GetForeignKeys();
            System.Collections.Hashtable table = new System.Collections.Hashtable();
            tableName = tableName.ToLower().Trim();
            ChildTableRelInfo childTableRelInfo = null;
            IList<ForeignKey> keys = null;
            IList<ForeignKey> childTableRelKeys;
            foreach (System.Collections.DictionaryEntry kv in tableForeign_Keys)
            {
                keys = (IList<ForeignKey>)kv.Value;

                foreach (ForeignKey k in keys)
                {
                    if (k.ParentTableName == tableName)
                    {
                        if (table.ContainsKey(k.TableName))
                        {
                            childTableRelInfo = (ChildTableRelInfo)table[k.TableName];
                        }
                        else
                        {
                            childTableRelInfo = new ChildTableRelInfo(k.TableName, tableName);
                            table.Add(k.TableName, childTableRelInfo);
                        }
                        childTableRelKeys = childTableRelInfo.RelForeignKeys;
                        childTableRelKeys.Add(k);
                    }
                }
            }
            foreach (System.Collections.DictionaryEntry kv in table)
            {
                childTables.Add((ChildTableRelInfo)kv.Value);
            }
            return childTables;

        }
        private DbType GetDataType(int dataType)
        {
            OleDbType oldDbType = (OleDbType)dataType;
            switch (oldDbType)
            {
                case OleDbType.Integer:
                    return DbType.Int32;
                case OleDbType.Double:
                    return DbType.Double;
                case OleDbType.Currency:
                    return DbType.Decimal;
                case OleDbType.Date:
                    return DbType.DateTime;
                case OleDbType.Boolean:
                    return DbType.Boolean;
                case OleDbType.Binary:
                    return DbType.Object;
                case OleDbType.WChar:
                    return DbType.String;
                default:
                    return DbType.String;
            }
        }
        private void GetForeignKeys()
        {
            if (tableForeign_Keys.Count > 0)
            {
                return;
            }
            DataTable tbl = GetSchemaTable(OleDbSchemaGuid.Foreign_Keys, null);
            int rowCount = tbl.Rows.Count;
            if (rowCount > 0)
            {
                string tableName = null;
                IList<ForeignKey> keys = null;
                ForeignKey childKey = null;
                for (int i = 0; i < rowCount; i++)
                {
                    tableName = tbl.Rows[i]["FK_TABLE_NAME"].ToString().Trim().ToLower();
                    if (tableForeign_Keys.ContainsKey(tableName))
                    {
                        keys = (IList<ForeignKey>)tableForeign_Keys[tableName];
                    }
                    else
                    {
                        keys = new List<ForeignKey>();

                    }
                    childKey = new ForeignKey();
                    childKey.FieldName = tbl.Rows[i]["FK_COLUMN_NAME"].ToString().ToLower().Trim();
                    childKey.TableName = tableName;
                    childKey.ParentFieldName = tbl.Rows[i]["PK_COLUMN_NAME"].ToString().ToLower().Trim();
                    childKey.ParentTableName = tbl.Rows[i]["PK_TABLE_NAME"].ToString().ToLower().Trim();
                    keys.Add(childKey);
                    if (!tableForeign_Keys.ContainsKey(tableName))
                    {
                        tableForeign_Keys.Add(tableName, keys);
                    }

                }
            }
        }
        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            GetForeignKeys();
            tableName = tableName.Trim().ToLower();
            IList<ForeignKey> keys = null;
            if (tableForeign_Keys.ContainsKey(tableName))
            {
                keys = (IList<ForeignKey>)tableForeign_Keys[tableName];
            }
            else
            {
                keys = null;
            }
            return keys;
        }
        private DataTable GetSchemaTable(Guid oleDbSchemaGuid, object[] restrictions)
        {
            DataTable table = new DataTable();
            try
            {
                if (!useTrans)
                {
                    OpenConnection();
                }
                table = oleConn.GetOleDbSchemaTable(oleDbSchemaGuid, restrictions);

            }
            catch (OleDbException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (!useTrans)
                {
                    CloseConnection();
                }
            }
            return table;
        }
        private DataTable GetSchemaTable(string tableName)
        {
            OleDbCommand cmd = new OleDbCommand();
            DataTable table = null;
            OleDbDataReader reader = null;
            try
            {

                if (!useTrans)
                {

                    OpenConnection();
                }
                else
                {
                    cmd.Transaction = oleTrans;
                }
                cmd.Connection = oleConn;

                cmd.CommandText = "SELECT * FROM [" + tableName + "]";
                reader = cmd.ExecuteReader(CommandBehavior.KeyInfo);

                table = reader.GetSchemaTable();
            }
            catch (OleDbException e)
            {
                throw e;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (!useTrans)
                {
                    CloseConnection();
                }
                cmd.Dispose();
            }
            return table;
        }
        private void GetColumnsIntenal(string tableName)
        {
            tableName = tableName.ToLower().Trim();

            string colName = null;
            DbType dbType = DbType.String;
            object defaultValue = null;
            bool hasDef = false;
            bool isNullable = true;
            string colDesc = null;

            object[] restrictions = new object[4];
            restrictions[2] = tableName;

            DataTable tblCol = GetSchemaTable(OleDbSchemaGuid.Columns, restrictions);
            IList<Renrafen.CommonUtil.Field> cols = new List<Renrafen.CommonUtil.Field>();
            tableColumns.Add(tableName, cols);
            Renrafen.CommonUtil.Field c = null;
            foreach (DataRow drCol in tblCol.Rows)
            {
                colName = drCol["COLUMN_NAME"].ToString().ToLower().Trim();
                dbType = GetDataType(DataConvert.ToInt(drCol["DATA_TYPE"]));
                hasDef = DataConvert.ToBoolean(drCol["COLUMN_HASDEFAULT"]);

                if (hasDef)
                {
                    defaultValue = drCol["COLUMN_DEFAULT"];
                }
                else
                {
                    defaultValue = null;
                }

                isNullable = DataConvert.ToBoolean(drCol["IS_NULLABLE"]);
                colDesc = drCol["DESCRIPTION"].ToString();

                c = new Renrafen.CommonUtil.Field();
                c.FieldDesc = colDesc;
                c.FieldName = colName;
                c.FieldType = dbType;
                c.FieldTypeString = drCol["DATA_TYPE"].ToString();  //不建议在主逻辑中采用此属性，此属性仅为了方便全库差异比较
                c.DefaultValue = defaultValue;
                c.HasDefault = hasDef;
                c.IsKey = IsPK(tableName, c.FieldName);
                c.Is_Nullable = isNullable;

                cols.Add(c);

            }

            //检测自增字段
            {
                bool autoIncrease = false;


                tblCol = GetSchemaTable(tableName);
                foreach (DataRow dr in tblCol.Rows)
                {
                    colName = dr["ColumnName"].ToString().ToLower().Trim();
                    autoIncrease = DataConvert.ToBoolean(dr["IsAutoIncrement"]);
                    isNullable = DataConvert.ToBoolean(dr["AllowDBNull"]);
                    for (int i = 0; i < cols.Count; i++)
                    {
                        //ReadOnly(是否只读),AutoIncrement(是否自增),AllowDBNull(是否允许为空)
                        if (colName == cols[i].FieldName)
                        {
                            cols[i].AutoIncrease = autoIncrease;
                            cols[i].Is_Nullable = isNullable;
                            break;
                        }
                    }
                }
            }
        }
        private void GetColumnsIntenal()
        {

            try
            {
                //开始事物
                BeginTransaction();

                GetTablesAndViews();

                string tableName = null;
                for (int i = 0; i < tables.Count; i++)
                {
                    tableName = tables[i];
                    GetColumnsIntenal(tableName);
                }
                for (int i = 0; i < views.Count; i++)
                {
                    tableName = views[i];
                    GetColumnsIntenal(tableName);
                }
                Commit();
            }
            catch (Exception ex)
            {
                Rollback();
                throw ex;
            }


        }

        private void GetColumns()
        {
            if (tableColumns.Count > 0)
            {
                return;
            }
            GetColumnsIntenal();
        }

        #endregion

        #region 增量修改

        /// <summary>
        /// 返回表清单
        /// </summary>
        /// <returns></returns>
        public IList<string> GetDBTables()
        {
            GetTablesAndViews();
            return tables;
        }

        #endregion

        #region 判断数据是否存在
        /// <summary>
        /// sql语句为一个查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool ExistsRecord(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }

            IList<string> tableList = GetDBTables();
            if (tableList == null || tableList.Count <= 0)
            {
                throw new Exception("数据库中不存在任何表");
            }
            sql = sql.Trim();
            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                sql = "select top 1 1 from (" + sql + ") T";
                int returnValue = DataConvert.ToInt(ExecuteScalar(sql, listParameter));
                if (returnValue == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                throw new Exception("必须为查询语句");
            }
        }
        #endregion

        #region 获取查询语句返回的记录条数
        /// <summary>
        /// sql必须为查询语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int GetCount(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }
            sql = sql.Trim();
            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                sql = "select count(*) AS a from (" + sql + ")T";
                int returnValue = DataConvert.ToInt(ExecuteScalar(sql, listParameter));
                return returnValue;
            }
            else
            {
                throw new Exception("必须为查询语句");
            }
        }
        #endregion
        #endregion

    }
}
