using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Renrafen.CommonUtil;
using Renrafen.DataUtil.SqlServerCe;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// SqlServerCe数据库操作实用类
    /// </summary>
    /// <remarks>
    /// 使用SqlServerCe数据库操作类提供的方法，可以执行SQL语句，
    /// 还可以获取SqlServerCe数据库的架构信息。
    /// 
    /// 使用此类需要先引用System.Data.SqlServerCe公共程序集
    /// 
    /// 执行SQL语句方法：
    /// ExecuteNonQuery、ExecuteScalar、GetDataTable、
    /// 以及各种重载方法
    /// 
    /// 获取SqlServerCe数据库架构信息方法：
    /// IfExistTable、IfExistView、GetForeignKeys、
    /// GetChildTableInfo、GetFields、GetField、GetDBTables以及各种重载方法
    /// 
    /// 使用完此类后，必须手动调用Dispose()方法。如果中间过程发生异常，
    /// 则需要将异常抛出。
    /// 
    /// 如果是使用连接池模式，则不需要开启事务，直接调用相应方法便可，
    /// 否则此类工作方式同SqlServerHelper类相同，只是支持的事务级别不一样
    /// </remarks>
    class SqlServerCeHelper : IDbHelper, IDisposable
    {
        private SqlCeConnectionDecorate _oleConn;
        private SqlCeTransaction _oleTrans;
        private string _connString;
        private bool _disposed;
        private bool _isBusying;
        private bool _useTrans;
        private int _beginNum;
        private bool _innerRollback;
        private bool _useConnPool;
        private SqlCeConnectionPool _pool;
        private static object _lockObj = new object();

        /// <summary>
        /// 数据库类型
        /// </summary>
        public DbTypeEnum DataBaseType
        {
            get
            {
                return DbTypeEnum.SqlServerCe;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlServerCeHelper()
        {
            string connString = AppConfig.SqlServerCe_Conn;

            _useConnPool = true;
            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
            _pool = SqlCeConnectionPoolCache.GetConnectionPool(connString);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connString">连接字符串</param>
        public SqlServerCeHelper(string connString)
        {
            if (connString == null || connString.Trim().Length <= 0)
            {
                connString = AppConfig.SqlServerCe_Conn;
            }

            _useConnPool = true;
            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
            _pool = SqlCeConnectionPoolCache.GetConnectionPool(connString);
        }

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        private void OpenConnection()
        {
            if (_useConnPool)
            {
                if (_oleConn != null)
                {
                    _pool.OpenConnection(_oleConn);
                    return;
                }
                _oleConn = _pool.OpenConnection(_connString);
                this._isBusying = true;
            }
            else
            {
                if (_oleConn != null)
                {
                    if (!_oleConn.State.Equals(ConnectionState.Open))
                        _oleConn.Open();
                }
                else
                {
                    _oleConn = new SqlCeConnectionDecorate(_connString);
                    _oleConn.Open();
                    this._isBusying = true;
                }
            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        private void CloseConnection()
        {
            if (_useConnPool)
            {
                _pool.CloseConnection(_oleConn);
            }
            else
            {
                if (_oleConn != null)
                {
                    _oleConn.Close();
                    _oleConn.Dispose();
                }
            }
            _oleConn = null;
            this._isBusying = false;
        }

        #region IDisposable

        /// <summary>
        /// 释放对象资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 内部释放对象资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    //释放托管资源 
                    if (_oleConn != null)
                    {
                        _oleConn.Dispose();
                        _oleConn = null;
                    }
                    _oleTrans = null;
                }
            }
            _disposed = true;
        }

        #endregion

        #region 获取SqlServerCe数据库的架构信息

        /// <summary>
        /// 获取最后一次插入记录的ID值
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="idFieldName">ID字段名称</param>
        /// <returns>返回最后一次插入记录的ID值</returns>
        public int GetLastInsertId(string tableName, string idFieldName)
        {
            object obj = ExecuteScalar("SELECT @@IDENTITY");
            return DataConvert.ToInt(obj);
        }

        /// <summary>
        /// 获取子表的关联表关系信息
        /// </summary>
        /// <param name="tableName">子表名称</param>
        /// <returns>返回指定子表的关联表关系信息</returns>
        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            IList<ChildTableRelInfo> childRelList = new List<ChildTableRelInfo>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return childRelList;
            }

            Hashtable fkHashTable = GetForeignKeys();
            Hashtable tableChildRelHashTable = new Hashtable();
            tableName = tableName.ToLower().Trim();
            ChildTableRelInfo relInfo = null;
            IList<ForeignKey> fkList = null;
            foreach (DictionaryEntry fkEntry in fkHashTable)//外键表
            {
                fkList = (List<ForeignKey>)fkEntry.Value;
                foreach (ForeignKey fk in fkList)
                {
                    if (fk.ParentTableName == tableName)//附表指向要查询表，则为子表
                    {
                        if (tableChildRelHashTable.ContainsKey(fk.TableName))
                        {
                            relInfo = (ChildTableRelInfo)tableChildRelHashTable[fk.TableName];
                        }
                        else
                        {
                            relInfo = new ChildTableRelInfo(fk.TableName, tableName);
                            tableChildRelHashTable.Add(fk.TableName, relInfo);
                        }
                        IList<ForeignKey> infoFkList = relInfo.RelForeignKeys;
                        infoFkList.Add(fk);
                    }
                }
            }
            //将所有关联表信息返回
            foreach (DictionaryEntry relEntry in tableChildRelHashTable)
            {
                childRelList.Add((ChildTableRelInfo)relEntry.Value);
            }
            return childRelList;
        }

        /// <summary>
        /// 获取对应数据表的外键关系信息集合
        /// </summary>
        /// <returns>返回外键关系信息集合</returns>
        /// <remarks>
        /// 外键关系信息将缓存在当前类中，可以调用清空方法及时清除缓存
        /// </remarks>
        private Hashtable GetForeignKeys()
        {
            if (SqlCeSchemeManager.ContainsTableForeign_Keys(_connString))
            {
                return SqlCeSchemeManager.GetTableForeign_Keys(_connString);
            }
            lock (_lockObj)
            {
                if (SqlCeSchemeManager.ContainsTableForeign_Keys(_connString))
                {
                    return SqlCeSchemeManager.GetTableForeign_Keys(_connString);
                }
                Hashtable tablesForeignKeysHashTable = new Hashtable();

                DataTable dt = null;

                List<DbParameter> parameters = new List<DbParameter>();
                SqlCeParameter para = new SqlCeParameter();
                para.ParameterName = "@TABLE_NAME";
                parameters.Add(para);

                IList<string> tables = GetTables();
                string sql = @"SELECT k.TABLE_NAME AS FKTABLE_NAME, k.COLUMN_NAME AS FKCOLUMN_NAME, 
                          k2.TABLE_NAME AS PKTABLE_NAME, 
                          k2.COLUMN_NAME AS PKCOLUMN_NAME
                          FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS k INNER JOIN
                                  INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS AS r ON 
                                  k.CONSTRAINT_NAME = r.CONSTRAINT_NAME INNER JOIN
                                  INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS k2 ON 
                                  K2.CONSTRAINT_NAME = r.UNIQUE_CONSTRAINT_NAME
                          WHERE (k.TABLE_NAME = @TABLE_NAME)";
                foreach (string table in tables)
                {
                    para.Value = table;
                    dt = GetDataTable(sql, CommandType.Text, parameters);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int count = dt.Rows.Count;
                        List<ForeignKey> fks = null;
                        ForeignKey fk = null;
                        for (int i = 0; i < count; i++)
                        {
                            if (tablesForeignKeysHashTable.ContainsKey(table))
                            {
                                fks = (List<ForeignKey>)tablesForeignKeysHashTable[table];
                            }
                            else
                            {
                                fks = new List<ForeignKey>();
                                tablesForeignKeysHashTable.Add(table, fks);
                            }

                            fk = new ForeignKey();
                            fk.FieldName = dt.Rows[i]["FKCOLUMN_NAME"].ToString().ToLower().Trim();
                            fk.TableName = table;
                            fk.ParentFieldName = dt.Rows[i]["PKCOLUMN_NAME"].ToString().ToLower().Trim();
                            fk.ParentTableName = dt.Rows[i]["PKTABLE_NAME"].ToString().ToLower().Trim();

                            fks.Add(fk);
                        }
                    }
                }
                SqlCeSchemeManager.AddTableForeign_Keys(_connString, tablesForeignKeysHashTable);
                return tablesForeignKeysHashTable;
            }
        }

        /// <summary>
        /// 获取对应数据表的外键关系信息集合
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <returns>返回外键关系信息集合</returns>
        /// <remarks>
        /// 外键关系信息将缓存在当前类中，可以调用清空方法及时清除缓存
        /// </remarks>
        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            Hashtable fkInfoHashTable = GetForeignKeys();
            IList<ForeignKey> fkInfoList = null;
            if (fkInfoHashTable.ContainsKey(tableName))
            {
                fkInfoList = (List<ForeignKey>)fkInfoHashTable[tableName];
            }
            else
            {
                fkInfoList = null;
            }
            return fkInfoList;
        }

        /// <summary>
        /// 获取所有表的字段信息
        /// </summary>
        /// <returns></returns>
        private Hashtable GetColumnsIntenal()
        {
            Hashtable tableColumns = new Hashtable();

            string sql = @"SELECT TABLE_NAME, COLUMN_NAME, COLUMN_HASDEFAULT, COLUMN_DEFAULT, 
                            IS_NULLABLE, DATA_TYPE, AUTOINC_INCREMENT,DESCRIPTION
                        FROM INFORMATION_SCHEMA.COLUMNS
                        ORDER BY TABLE_NAME";
            DataTable dt = GetDataTable(sql);
            if (dt == null || dt.Rows.Count <= 0)
            {
                return tableColumns;
            }

            sql = @"SELECT k.TABLE_NAME, k.COLUMN_NAME
                    FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS k INNER JOIN
                          INFORMATION_SCHEMA.TABLE_CONSTRAINTS AS c ON 
                          k.CONSTRAINT_NAME = c.CONSTRAINT_NAME
                    WHERE (c.CONSTRAINT_TYPE = 'PRIMARY KEY')";
            DataTable dtKey = GetDataTable(sql);
            DataRow[] drKey = null;

            string tableName = null;
            string columnName = null;
            IList<Field> columnsList = null;
            Field columnInfo = null;


            foreach (DataRow dr in dt.Rows)
            {
                tableName = dr["TABLE_NAME"].ToString().Trim().ToLower();
                columnName = dr["COLUMN_NAME"].ToString().ToLower().Trim();
                if (tableColumns.ContainsKey(tableName))
                {
                    columnsList = (List<Field>)tableColumns[tableName];
                }
                else
                {
                    columnsList = new List<Field>();
                    tableColumns.Add(tableName, columnsList);
                }

                columnInfo = new Field();
                columnInfo.AutoIncrease = DataConvert.ToInt(dr["AUTOINC_INCREMENT"]) > 0 ? true : false;
                columnInfo.FieldDesc = dr["DESCRIPTION"].ToString();
                columnInfo.FieldName = columnName;
                columnInfo.FieldType = GetDataType(dr["DATA_TYPE"].ToString());
                columnInfo.FieldTypeString = dr["DATA_TYPE"].ToString();
                columnInfo.HasDefault = dr["COLUMN_HASDEFAULT"].ToString().ToLower() == "false" ? false : true;
                columnInfo.DefaultValue = GetDefaultValue(dr["COLUMN_DEFAULT"]);
                columnInfo.Is_Nullable = dr["IS_NULLABLE"].ToString().ToLower() == "no" ? false : true;
                drKey = dtKey.Select("TABLE_NAME='" + tableName + "' and COLUMN_NAME='" + columnName + "'");
                if (drKey.Length > 0)
                {
                    columnInfo.IsKey = true;
                }
                else
                {
                    columnInfo.IsKey = false;
                }
                columnsList.Add(columnInfo);
            }

            return tableColumns;
        }

        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="defaultVal">数据对象</param>
        /// <returns>返回转换后的默认值</returns>
        private object GetDefaultValue(object defaultVal)
        {
            if (defaultVal == null || defaultVal.Equals(DBNull.Value))
            {
                return null;
            }

            string val = defaultVal.ToString().Trim();
            if (val.StartsWith("(") && val.EndsWith(")"))
            {
                return val.Substring(1, val.Length - 2);
            }
            if (val.StartsWith("'") && val.EndsWith("'"))
            {
                return val.Substring(1, val.Length - 2);
            }
            if (val == "getdate()")//说明是获取日期，此时默认值不应该为 getdate()
            {
                return DateTime.Now;
            }
            return val;
        }

        /// <summary>
        /// 获取数据字段类型枚举
        /// </summary>
        /// <param name="dataType">数据表字段类型</param>
        /// <returns>返回对应的对应数据库字段类型枚举</returns> 
        private DbType GetDataType(string dataType)
        {
            switch (dataType)
            {
                case "bigint":
                    return DbType.Int64;
                case "binary":
                    return DbType.Binary;
                case "bit":
                    return DbType.Boolean;
                case "datetime":
                    return DbType.DateTime;
                case "decimal":
                    return DbType.Decimal;
                case "float":
                    return DbType.Double;
                case "image":
                    return DbType.Binary;
                case "int":
                    return DbType.Int32;
                case "money":
                    return DbType.Decimal;
                case "numeric":
                    return DbType.Decimal;
                case "real":
                    return DbType.Single;
                case "smalldatetime":
                    return DbType.DateTime;
                case "smallint":
                    return DbType.Int16;
                case "smallmoney":
                    return DbType.Decimal;
                case "sql_variant":
                    return DbType.Object;
                case "timestamp":
                    return DbType.Binary;
                case "tinyint":
                    return DbType.Byte;
                case "varbinary":
                    return DbType.Binary;
                default:
                    return DbType.String;
            }
        }

        /// <summary>
        /// 获取所有表的字段信息
        /// </summary>
        /// <returns></returns>
        private Hashtable GetColumns()
        {
            if (SqlCeSchemeManager.ContainsTableColumns(_connString))
            {
                return SqlCeSchemeManager.GetTableColumns(_connString);
            }
            Hashtable tableColumns = GetColumnsIntenal();

            SqlCeSchemeManager.AddTableColumns(_connString, tableColumns);

            return tableColumns;
        }

        /// <summary>
        /// 获取表的字段集合
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <returns>返回数据表的字段集合，如果表不存在或表中没有字段，则返回空</returns>
        /// <remarks>
        /// 字段集合信息将缓存在当前类中，可以调用清空方法及时清除缓存。
        /// 缓存的数据为一个拷贝集合，如果需要修改，必须调用delete和insert才能
        /// 生效。
        /// </remarks>
        public IList<Field> GetFields(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return null;
            }

            Hashtable tableColumns = GetColumns();
            tableName = tableName.Trim().ToLower();

            if (!tableColumns.ContainsKey(tableName))
            {
                return null;
            }
            IList<Field> retList = new List<Field>();

            IList<Field> cacheList = (IList<Field>)tableColumns[tableName];
            foreach (Field fi in cacheList)
            {
                retList.Add(fi.Clone());
            }
            return retList;
        }

        /// <summary>
        /// 获取表的字段信息
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnName">字段名称</param>
        /// <returns>如果表或表的字段不存在则返回null</returns>
        /// <remarks>
        /// 字段集合信息将缓存在当前类中，可以调用清空方法及时清除缓存。
        /// 缓存的数据为一个拷贝集合，如果需要修改属性，必须调用delete和insert才能
        /// 生效。
        /// </remarks>
        public Field GetField(string tableName, string columnName)
        {
            if (tableName == null || tableName.Trim().Length <= 0
                || columnName == null || columnName.Trim().Length <= 0)
            {
                return null;
            }

            Hashtable tableColumns = GetColumns();
            tableName = tableName.Trim().ToLower();

            if (!tableColumns.ContainsKey(tableName))
            {
                return null;
            }
            columnName = columnName.ToLower().Trim();
            IList<Field> fields = (IList<Field>)tableColumns[tableName];
            foreach (Field fi in fields)
            {
                if (fi.FieldName == columnName)
                {
                    return fi.Clone();
                }
            }
            return null;
        }

        /// <summary>
        /// 判断一个数据表是否存在
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <returns>如果表存在则返回true，如果不存在则返回false</returns>
        public bool IfExistTable(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return false;
            }

            IList<string> tables = GetTables();
            foreach (string item in tables)
            {
                if (item.ToLower().Trim() == tableName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断一个视图表是否存在
        /// </summary>
        /// <param name="viewName">视图名称</param>
        /// <returns>如果视图存在则返回true，如果不存在则返回false</returns>
        public bool IfExistView(string viewName)
        {
            if (viewName == null || viewName.Trim().Length <= 0)
            {
                return false;
            }
            IList<string> views = GetViews();
            foreach (string item in views)
            {
                if (item.ToLower().Trim() == viewName.ToLower().Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取索引信息
        /// </summary>
        /// <returns>返回键为表名和索引名的信息集合</returns>
        private Hashtable GetIndexes()
        {
            if (SqlCeSchemeManager.ContainsTableIndexs(_connString))
            {
                return SqlCeSchemeManager.GetTableIndexs(_connString);
            }
            lock (_lockObj)
            {
                if (SqlCeSchemeManager.ContainsTableIndexs(_connString))
                {
                    return SqlCeSchemeManager.GetTableIndexs(_connString);
                }
                Hashtable indexHashTable = new Hashtable();

                string sql = @"SELECT TABLE_NAME, INDEX_NAME, PRIMARY_KEY FROM INFORMATION_SCHEMA.indexes";
                DataTable dt = GetDataTable(sql);
                int count = dt.Rows.Count;
                IList<TableIndex> indexList = null;
                TableIndex index = null;
                DataRow dr = null;
                string tableName = null;

                for (int i = 0; i < count; i++)
                {
                    dr = dt.Rows[i];
                    tableName = dr["TABLE_NAME"].ToString().ToLower().Trim();
                    if (indexHashTable.ContainsKey(tableName))
                    {
                        indexList = (List<TableIndex>)indexHashTable[tableName];
                    }
                    else
                    {
                        indexList = new List<TableIndex>();
                        indexHashTable.Add(tableName, indexList);
                    }

                    index = new TableIndex();
                    index.TableName = tableName;
                    index.IndexName = dr["INDEX_NAME"].ToString().ToLower().Trim();
                    index.IsPrimaryKeyIndex = DataConvert.ToBoolean(dr["PRIMARY_KEY"]);

                    indexList.Add(index);
                }

                SqlCeSchemeManager.AddTableIndexs(_connString, indexHashTable);
                return indexHashTable;
            }
        }

        /// <summary>
        /// 获取指定表主键的索引名称
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>返回指定表主键的索引名称</returns>
        private string GetIndexeOfPrimaryKey(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new Exception("表名不能为空");
            }

            tableName = tableName.Trim().ToLower();
            string indexOfKey = string.Empty;

            Hashtable indexHashTable = GetIndexes();
            if (indexHashTable.ContainsKey(tableName))
            {
                IList<TableIndex> indexList = indexHashTable[tableName] as IList<TableIndex>;
                if (indexList != null)
                {
                    for (int i = 0; i < indexList.Count; i++)
                    {
                        if (indexList[i].IsPrimaryKeyIndex)
                        {
                            indexOfKey = indexList[i].IndexName;
                            break;
                        }
                    }
                }
            }

            return indexOfKey;
        }

        /// <summary>
        /// 获取所有数据表的名称
        /// </summary>
        /// <returns>返回所有用户表名称</returns>
        private IList<string> GetTables()
        {
            if (SqlCeSchemeManager.ContainsTables(_connString))
            {
                return SqlCeSchemeManager.GetTables(_connString);
            }
            lock (_lockObj)
            {
                if (SqlCeSchemeManager.ContainsTables(_connString))
                {
                    return SqlCeSchemeManager.GetTables(_connString);
                }
                IList<string> tables = new List<string>();
                string sql = @"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE (TABLE_TYPE = 'TABLE')";
                
                DataTable dt = GetDataTable(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    tables.Add(dr[0].ToString());
                }
                 SqlCeSchemeManager.AddTables(_connString, tables);
                return tables;
            }
        }

        /// <summary>
        /// 获取所有视图表的名称
        /// </summary>
        /// <returns>返回所有视图表的名称</returns>
        private IList<string> GetViews()
        {
            if (SqlCeSchemeManager.ContainsViews(_connString))
            {
                return SqlCeSchemeManager.GetViews(_connString);
            }

            IList<string> views = new List<string>();
            // SqlCe不支持视图
            SqlCeSchemeManager.AddViews(_connString, views);

            return views;
        }

        /// <summary>
        /// 从新加载数据库
        /// </summary>
        public void ReloadDbSchema()
        {
            SqlCeSchemeManager.ClearDbSchema(_connString);
        }

        /// <summary>
        /// 获取表的主键字段名
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>返回主键字段名集合</returns>
        /// <remarks>
        /// 主键信息将缓存在当前类中，可以调用清空方法及时清除缓存
        /// </remarks>
        public IList<string> GetPrimaryKeys(string tableName)
        {
            IList<string> keys = new List<string>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return keys;
            }
            tableName = tableName.Trim().ToLower();
            if (!IfExistTable(tableName) && !IfExistView(tableName))
            {
                return keys;
            }

            Hashtable tableKeyHashTable = null;
            if (SqlCeSchemeManager.ContainsTablePrimaryKeys(_connString))
            {
                tableKeyHashTable = SqlCeSchemeManager.GetTablePrimaryKeys(_connString);
            }
            else
            {
                tableKeyHashTable = new Hashtable();
                SqlCeSchemeManager.AddTablePrimaryKeys(_connString, tableKeyHashTable);
            }


            if (tableKeyHashTable.ContainsKey(tableName))
            {
                keys = (IList<string>)tableKeyHashTable[tableName];
            }
            else
            {
                lock (_lockObj)
                {
                    if (tableKeyHashTable.ContainsKey(tableName))
                    {
                        keys = (IList<string>)tableKeyHashTable[tableName];
                    }
                    else
                    {
                        Hashtable tableColumns = GetColumns();
                        IList<Field> columns = (IList<Field>)tableColumns[tableName];
                        foreach (Field item in columns)
                        {
                            if (item.IsKey)
                            {
                                keys.Add(item.FieldName);
                            }
                        }
                        tableKeyHashTable.Add(tableName, keys);
                    }
                }
            }
            return keys;
        }
        #endregion

        #region IDbHelper 成员

        /// <summary>
        /// 对应数据库帮助类是否在忙
        /// </summary>
        /// <remarks>
        /// 适用于采用连接池方式，采用事务后无效。
        /// 
        /// 在连接池中，每获取一个连接将导致当前值变为true，释放一个连接将导致其值变为false
        /// </remarks>
        public bool IsBusying
        {
            get
            {
                return _isBusying;
            }
            set
            {
                _isBusying = value;
            }
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数(参数类型为CommandType.Text)
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, CommandType.Text);
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            return ExecuteNonQuery(sql, cmdType, (IList<DbParameter>)null);
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">参数集合</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        public int ExecuteNonQuery(string sql, IList<DbParameter> listParameter)
        {
            return ExecuteNonQuery(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数集合</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数集合</param>
        /// <param name="timeOut">命令执行超时时间</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            int tryCount = 0;
            return ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行 SQL 语句，并返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数集合</param>
        /// <param name="tryCount">重试次数</param>
        /// <returns>执行 SQL 语句受影响的行数</returns>
        private int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {
            bool isTry = false;
            int iReturn = 0;

            SqlCeCommand oleCmd = null;
            try
            {
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCmd = _oleConn.CreateCommand(cmdType, sql);
                if (_useTrans)
                {
                    oleCmd.Transaction = _oleTrans;
                }

                // 准备参数
                PrepareParameters(oleCmd, listParameter);

                iReturn = oleCmd.ExecuteNonQuery();

                OperateParameters(oleCmd, listParameter);
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oleCmd != null)
                {
                    if (oleCmd.Transaction != null)
                    {
                        oleCmd.Transaction = null;
                    }
                    oleCmd = null;
                }

                if (!_useTrans)
                {
                    // 关闭连接
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    iReturn = ExecuteNonQuery(sql, cmdType, listParameter, ref tryCount);
                }
            }

            return iReturn;
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, CommandType.Text);
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            return ExecuteScalar(sql, cmdType, (IList<DbParameter>)null);
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="listParameter">SQL参数对象集合</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        public object ExecuteScalar(string sql, IList<DbParameter> listParameter)
        {
            return ExecuteScalar(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">SQL参数对象集合</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">SQL参数对象集合</param>
        /// <param name="timeOut">命令执行超时时间</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            int tryCount = 0;
            return ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
        }

        /// <summary>
        /// 执行 SQL 语句，返回结果集中的第一行第一列
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">SQL参数对象集合</param>
        /// <param name="tryCount">重试次数</param>
        /// <returns>返回结果集中的第一行第一列,如果结果集为空，则引发空引用异常</returns>
        private object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, ref int tryCount)
        {
            object oReturn = null;
            SqlCeCommand oleCmd = null;
            bool isTry = false;
            try
            {
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCmd = _oleConn.CreateCommand(cmdType, sql);
                if (_useTrans)
                {
                    oleCmd.Transaction = _oleTrans;
                }

                // 准备参数
                PrepareParameters(oleCmd, listParameter);

                oReturn = oleCmd.ExecuteScalar();

                OperateParameters(oleCmd, listParameter);
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCmd != null)
                {
                    if (oleCmd.Transaction != null)
                    {
                        oleCmd.Transaction = null;
                    }
                    oleCmd = null;
                }

                if (!_useTrans)
                {
                    // 关闭连接
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    oReturn = ExecuteScalar(sql, cmdType, listParameter, ref tryCount);
                }
            }

            return oReturn;
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql)
        {
            return GetDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType)
        {
            return GetDataTable(sql, cmdType, (IList<DbParameter>)null);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">参数类型</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter)
        {
            return GetDataTable(sql, CommandType.Text, listParameter);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数类型</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, 1, int.MaxValue, ref tryCount);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, long pageIndex, long pageSize)
        {
            return GetDataTable(sql, CommandType.Text, pageIndex, pageSize);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, (IList<DbParameter>)null, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="listParameter">参数类型</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数类型</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数类型</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <param name="timeOut">命令执行超时时间</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, int timeOut)
        {
            int tryCount = 0;
            return GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="cmdType">命令的类型</param>
        /// <param name="listParameter">参数类型</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <param name="tryCount">重试次数</param>
        /// <returns>返回结果集如果为空，则返回null</returns>
        private DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, 
            long pageIndex, long pageSize, ref int tryCount)
        {
            DataTable dtReturn = new DataTable();
            bool isTry = false;
            long beginNum = 0;
            long endNum = 0;
            long rowCount = 0;
            DataRow newRow = null;

            SqlCeCommand oleCmd = null;
            try
            {
                if (sql == null || sql.Trim().Length <= 0)
                {
                    return dtReturn;
                }

                sql = OperateQuerySql(sql, pageIndex, pageSize);
                beginNum = (pageSize) * (pageIndex - 1);
                endNum = beginNum + pageSize - 1;

                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCmd = _oleConn.CreateCommand(cmdType, sql);
                if (_useTrans)
                {
                    oleCmd.Transaction = _oleTrans;
                }

                // 准备参数
                PrepareParameters(oleCmd, listParameter);

                IList<object[]> listValues = new List<object[]>();
                object[] values = null;
                int fieldCount = 0;
                using (SqlCeDataReader oleReader = oleCmd.ExecuteReader())
                {
                    fieldCount = oleReader.FieldCount;
                    for (int i = 0; i < fieldCount; i++)
                    {
                        dtReturn.Columns.Add(oleReader.GetName(i), oleReader.GetFieldType(i));
                    }
                    while (oleReader.Read())
                    {
                        rowCount += 1;
                        if (rowCount > beginNum)
                        {
                            values = new object[fieldCount];
                            oleReader.GetValues(values);
                            listValues.Add(values);
                        }
                        if (rowCount > endNum)
                        {
                            break;
                        }
                    }
                    oleReader.Close();
                }

                for (int i = 0; i < listValues.Count; i++)
                {
                    values = listValues[i];
                    newRow = dtReturn.NewRow();
                    for (int count = 0; count < fieldCount; count++)
                    {
                        newRow[count] = values[count];
                    }
                    dtReturn.Rows.Add(newRow);
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCmd != null)
                {
                    if (oleCmd.Transaction != null)
                    {
                        oleCmd.Transaction = null;
                    }
                    oleCmd = null;
                }

                if (!_useTrans)
                {
                    // 关闭连接
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    dtReturn = GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, ref tryCount);
                }
            }

            return dtReturn;
        }

        #endregion

        #region SqlServerCe专有的方法

        /// <summary>
        /// 获取命令参数
        /// </summary>
        /// <param name="oleCmd">命令对象</param>
        /// <param name="listParameter">参数集合</param>
        private void OperateParameters(SqlCeCommand oleCmd, IList<DbParameter> listParameter)
        {
            if (listParameter == null)
            {
                return ;
            }
            foreach (DbParameter para in listParameter)
            {
                if (para.Direction != ParameterDirection.Input)
                {
                    para.Value = oleCmd.Parameters[para.ParameterName].Value;
                }
            }
        }

        /// <summary>
        /// 准备命令参数
        /// </summary>
        /// <param name="oleCmd">命令对象</param>
        /// <param name="listParameter">参数集合</param>
        private void PrepareParameters(SqlCeCommand oleCmd, IList<DbParameter> listParameter)
        {
            if (oleCmd == null || listParameter == null)
            {
                return ;
            }
            SqlCeParameter oleParameter = null;
            foreach (DbParameter para in listParameter)
            {
                if (!oleCmd.Parameters.Contains(para.ParameterName))
                {
                    oleParameter = new SqlCeParameter();
                    oleParameter.DbType = para.DbType;
                    oleParameter.Direction = para.Direction;
                    oleParameter.IsNullable = true;
                    oleParameter.SqlDbType = DbTypeConverter.GetSqlDbParameterType(para.DbType, para.SourceColumn);
                    if (oleParameter.SqlDbType == SqlDbType.NVarChar)
                    {
                        oleParameter.Size = int.MaxValue;
                    }
                    oleParameter.ParameterName = para.ParameterName;
                    oleParameter.Value = OperateParamValue(para.Value);
                    oleCmd.Parameters.Add(oleParameter);
                }
                else
                {
                    oleParameter = oleCmd.Parameters[para.ParameterName];
                    oleParameter.Value = OperateParamValue(para.Value);
                }
            }
            oleCmd.Prepare();
        }

        /// <summary>
        /// 转换类型格式
        /// </summary>
        /// <param name="paramValue">参数值</param>
        /// <returns></returns>
        private object OperateParamValue(object paramValue)
        {
            if (paramValue == null)
            {
                return DBNull.Value;
            }
            if (paramValue.GetType().Equals(typeof(DateTime)))
            {
                return ((DateTime)paramValue).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return paramValue;
        }

        /// <summary>
        /// 操作查询SQL语句
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">一页大小</param>
        /// <returns>返回操作后的SQL语句</returns>
        private string OperateQuerySql(string sql, long pageIndex, long pageSize)
        {
            long endNumber = (pageSize) * pageIndex;
            string leaveSql = "";
            sql = sql.Trim();
            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                leaveSql = sql.Substring("select".Length).Trim();
                if (leaveSql.IndexOf("distinct", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    leaveSql = leaveSql.Substring("distinct".Length).Trim();
                    if (leaveSql.IndexOf("top", StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        sql = "select distinct top (" + endNumber + ") " + leaveSql;
                    }
                }
                else
                {
                    if (leaveSql.IndexOf("top", StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        sql = "select top (" + endNumber + ") " + leaveSql;
                    }
                }
            }
            return sql;
        }

        /// <summary>
        /// 启动一个事务
        /// </summary>
        /// <remarks>
        /// 默认事务的级别为ReadCommitted
        /// </remarks>
        public void BeginTransaction()
        {
            BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// 启动一个事务
        /// </summary>
        /// <param name="level">事务级别</param>
        public void BeginTransaction(IsolationLevel level)
        {
            switch (level.ToString())
            {
                case "ReadCommitted":
                case "Serializable":
                case "RepeatableRead":
                    break;
                default:
                    throw new Exception("SqlServerCe不支持事务级别：" + level.ToString());
            }
            try
            {
                OpenConnection();
                if (!_useTrans)
                {
                    _oleTrans = (SqlCeTransaction)_oleConn.BeginTransaction(level);
                    _useTrans = true;
                    _innerRollback = false;
                }
                else
                {
                    _beginNum += 1;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 提交对数据库所做的更改
        /// </summary>
        public void Commit()
        {
            try
            {
                if (_beginNum == 0)
                {
                    if (_oleConn != null && _oleTrans != null)
                    {
                        if (_innerRollback)
                        {
                            _oleTrans.Rollback();
                            throw new Exception("内层事务已回滚，整个事务已回滚");
                        }
                        _oleTrans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (_beginNum == 0)
                {
                    if (_oleConn != null)
                    {
                        _useTrans = false;
                        _isBusying = false;
                        if (_oleTrans != null)
                        {
                            _oleTrans.Dispose();
                        }
                        _oleTrans = null;

                        CloseConnection();
                    }
                }
                else
                {
                    _beginNum -= 1;
                }
            }
        }

        /// <summary>
        /// 回滚中止当前事务
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (_beginNum == 0 && _oleConn != null && _oleTrans != null)
                {
                    _oleTrans.Rollback();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (_beginNum == 0)
                {
                    if (_oleConn != null)
                    {
                        _useTrans = false;
                        _isBusying = false;
                        if (_oleTrans != null)
                        {
                            _oleTrans.Dispose();
                        }
                        _oleTrans = null;

                        CloseConnection();
                    }
                }
                else
                {
                    _beginNum -= 1;
                    _innerRollback = true;
                }
            }
        }

        /// <summary>
        /// 获取数据库中的所有数据表的名称
        /// </summary>
        /// <returns></returns>
        public IList<string> GetDBTables()
        {
            return GetTables();
        }

        #endregion

        #region SqlCe数据库 操作 普通方法

        /// <summary>
        /// 删除指定数据表中的数据
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <remarks>
        /// 此操作将自动查询表的主键索引
        /// </remarks>
        public void DeleteDataFromTable(string tableName, object primaryKeyValue)
        {
            int tryCount = 0;
            string indexName = GetIndexeOfPrimaryKey(tableName);
            DeleteDataFromTable(tableName, indexName, primaryKeyValue, ref tryCount);
        }

        /// <summary>
        /// 删除指定数据表中的数据
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">索引名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <param name="tryCount">重试次数</param>
        private void DeleteDataFromTable(string tableName, string indexName, object primaryKeyValue, ref int tryCount)
        {
            if (tableName == null || string.IsNullOrEmpty(tableName))
            {
                throw new Exception("需要指定删除数据的数据表名称");
            }
            tableName = tableName.Trim();
            object[] startData = new object[] { primaryKeyValue };
            bool isTry = false;

            SqlCeCommand oleCommand = null;
            try
            {
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCommand = _oleConn.CreateCommand(CommandType.TableDirect, tableName);
                if (_useTrans)
                {
                    oleCommand.Transaction = _oleTrans;
                }
                if (string.IsNullOrEmpty(indexName))
                {
                    throw new Exception("删除表" + tableName + "的数据时，必须指定索引");
                }
                oleCommand.IndexName = indexName;
                oleCommand.SetRange(DbRangeOptions.Match, startData, null);
                using (SqlCeResultSet rs = oleCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    while (rs.Read())
                    {
                        rs.Delete();
                    }
                    rs.Close();
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCommand != null)
                {
                    if (oleCommand.Transaction != null)
                    {
                        oleCommand.Transaction = null;
                    }
                    oleCommand = null;
                }
                if (!_useTrans)
                {
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    DeleteDataFromTable(tableName, indexName, primaryKeyValue, ref tryCount);
                }
            }
        }

        /// <summary>
        /// 更新并插入数据到数据表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        /// <remarks>
        /// 此操作将自动查询表的主键索引
        /// </remarks>
        public void UpdateDataToTable(string tableName, object primaryKeyValue, Dictionary<string, object> fieldValueDic)
        {
            int tryCount = 0;
            string indexName = GetIndexeOfPrimaryKey(tableName);
            UpdateDataToTable(tableName, indexName, primaryKeyValue, fieldValueDic, ref tryCount);
        }

        /// <summary>
        /// 更新数据到表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">索引名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        /// <param name="tryCount">重试次数</param>
        private void UpdateDataToTable(string tableName, string indexName, object primaryKeyValue, Dictionary<string, object> fieldValueDic, ref int tryCount)
        {
            if (tableName == null || string.IsNullOrEmpty(tableName))
            {
                throw new Exception("需要指定更新数据的数据表名称");
            }
            tableName = tableName.Trim();
            object[] startData = new object[] { primaryKeyValue };
            bool isTry = false;

            SqlCeCommand oleCommand = null;
            try
            {
                IList<string> primaryKeys = GetPrimaryKeys(tableName);
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCommand = _oleConn.CreateCommand(CommandType.TableDirect, tableName);
                if (_useTrans)
                {
                    oleCommand.Transaction = _oleTrans;
                }
                if (string.IsNullOrEmpty(indexName))
                {
                    throw new Exception("更新表" + tableName + "的数据时，必须指定索引");
                }
                oleCommand.IndexName = indexName;
                oleCommand.SetRange(DbRangeOptions.Match, startData, null);

                using (SqlCeResultSet rs = oleCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (rs.Read())
                    {
                        string fieldName = null;
                        int fieldOrdinal = 0;
                        foreach (KeyValuePair<string, object> item in fieldValueDic)
                        {
                            fieldName = item.Key.ToLower();
                            if (!primaryKeys.Contains(fieldName))
                            {
                                fieldOrdinal = rs.GetOrdinal(fieldName);

                                if (fieldOrdinal >= 0)
                                {
                                    rs.SetValue(fieldOrdinal, OperateParamValue(item.Value));
                                }
                            }
                        }
                        rs.Update();
                    }
                    rs.Close();
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCommand != null)
                {
                    if (oleCommand.Transaction != null)
                    {
                        oleCommand.Transaction = null;
                    }
                    oleCommand = null;
                }
                if (!_useTrans)
                {
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    UpdateDataToTable(tableName, indexName, primaryKeyValue, fieldValueDic, ref tryCount);
                }
            }
        }

        /// <summary>
        /// 更新并插入数据到数据表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        /// <remarks>
        /// 此操作将自动查询表的主键索引
        /// </remarks>
        /// <returns>返回真从插入新数据，返回假表示更新数据</returns>
        public bool InsertOrUpdateDataToTable(string tableName, object primaryKeyValue, Dictionary<string, object> fieldValueDic)
        {
            int tryCount = 0;
            string indexName = GetIndexeOfPrimaryKey(tableName);
            return InsertOrUpdateDataToTable(tableName, indexName, primaryKeyValue, fieldValueDic, ref tryCount);
        }

        /// <summary>
        /// 更新或插入数据到表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">索引名称</param>
        /// <param name="primaryKeyValue">主键值</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        /// <param name="tryCount">重试次数</param>
        private bool InsertOrUpdateDataToTable(string tableName, string indexName, object primaryKeyValue, Dictionary<string, object> fieldValueDic, ref int tryCount)
        {
            if (tableName == null || string.IsNullOrEmpty(tableName))
            {
                throw new Exception("需要指定更新数据的数据表名称");
            }
            bool inserted = false;//是否是通过插入
            tableName = tableName.Trim();

            object[] startData = new object[] { primaryKeyValue };
            bool isTry = false;

            SqlCeCommand oleCommand = null;
            try
            {
                IList<string> primaryKeys = GetPrimaryKeys(tableName);
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCommand = _oleConn.CreateCommand(CommandType.TableDirect, tableName);
                if (_useTrans)
                {
                    oleCommand.Transaction = _oleTrans;
                }
                if (string.IsNullOrEmpty(indexName))
                {
                    throw new Exception("更新表" + tableName + "的数据时，必须指定索引");
                }
                oleCommand.IndexName = indexName;
                oleCommand.SetRange(DbRangeOptions.Match, startData, null);

                using (SqlCeResultSet rs = oleCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (rs.Read())
                    {
                        string fieldName = null;
                        int fieldOrdinal = 0;
                        foreach (KeyValuePair<string, object> item in fieldValueDic)
                        {
                            fieldName = item.Key.ToLower();
                            if (!primaryKeys.Contains(fieldName))
                            {
                                fieldOrdinal = rs.GetOrdinal(fieldName);

                                if (fieldOrdinal >= 0)
                                {
                                    rs.SetValue(fieldOrdinal, OperateParamValue(item.Value));
                                }
                            }
                        }
                        rs.Update();//找到更新

                    }
                    else
                    {
                        SqlCeUpdatableRecord record = rs.CreateRecord();
                        PrepareUpdateRecordValues(record, fieldValueDic);
                        rs.Insert(record);//更新不成功则插入
                        inserted = true;
                    }
                    rs.Close();
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCommand != null)
                {
                    if (oleCommand.Transaction != null)
                    {
                        oleCommand.Transaction = null;
                    }
                    oleCommand = null;
                }
                if (!_useTrans)
                {
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    inserted = InsertOrUpdateDataToTable(tableName, indexName, primaryKeyValue, fieldValueDic, ref tryCount);
                }
            }
            return inserted;
        }

        /// <summary>
        /// 插入数据到数据表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        public void InsertDataToTable(string tableName, Dictionary<string, object> fieldValueDic)
        {
            int tryCount = 0;
            InsertDataToTable(tableName, fieldValueDic, ref tryCount);
        }

        /// <summary>
        /// 插入数据到表中
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="fieldValueDic">字段和值的键值对集合</param>
        /// <param name="tryCount">重试次数</param>
        private void InsertDataToTable(string tableName, Dictionary<string, object> fieldValueDic, ref int tryCount)
        {
            if (tableName == null || string.IsNullOrEmpty(tableName))
            {
                throw new Exception("需要指定插入数据的数据库名称");
            }
            tableName = tableName.Trim();

            bool isTry = false;

            SqlCeCommand oleCommand = null;
            try
            {
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCommand = _oleConn.CreateCommand(CommandType.TableDirect, tableName);
                if (_useTrans)
                {
                    oleCommand.Transaction = _oleTrans;
                }
                using (SqlCeResultSet rs = oleCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    SqlCeUpdatableRecord record = rs.CreateRecord();
                    PrepareUpdateRecordValues(record, fieldValueDic);
                    rs.Insert(record);
                    rs.Close();
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCommand != null)
                {
                    if (oleCommand.Transaction != null)
                    {
                        oleCommand.Transaction = null;
                    }
                    oleCommand = null;
                }
                if (!_useTrans)
                {
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    InsertDataToTable(tableName, fieldValueDic, ref tryCount);
                }
            }
        }

        /// <summary>
        /// 准备更新或插入记录值
        /// </summary>
        /// <param name="rec">更新记录对象</param>
        /// <param name="fieldValueDic">字段值集合</param>
        private void PrepareUpdateRecordValues(SqlCeUpdatableRecord rec, Dictionary<string, object> fieldValueDic)
        {
            foreach (KeyValuePair<string, object> item in fieldValueDic)
            {
                rec[item.Key] = OperateParamValue(item.Value);
            }
        }

        /// <summary>
        /// 根据键值获取数据表
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="keyValue">键值</param>
        /// <returns>返回查询后的结果集</returns>
        /// <remarks>
        /// 此操作将自动查询表的主键作为索引
        /// </remarks>
        public DataTable GetDataTableByKey(string tableName, object keyValue)
        {
            string indexName = GetIndexeOfPrimaryKey(tableName);
            object[] startData = new object[] { keyValue };
            return GetDataTableFromTable(tableName, indexName, DbRangeOptions.Match, startData, null, 0, 1);
        }

        /// <summary>
        /// 从数据表中获取数据集
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">数据表索引名称，如果为空，则不用索引，按表的顺序读取</param>
        /// <param name="startData">开始关键值</param>
        /// <param name="endData">结束关键值</param>
        /// <returns>返回查询后的结果集</returns>
        public DataTable GetDataTableFromTable(string tableName, string indexName, object[] startData, object[] endData)
        {
            int tryCount = 0;
            return GetDataTableFromTable(tableName, indexName, DbRangeOptions.InclusiveEnd | DbRangeOptions.InclusiveStart, startData, endData, 1, int.MaxValue, ref tryCount);
        }

        /// <summary>
        /// 从数据表中获取数据集
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">数据表索引名称，如果为空，则不用索引，按表的顺序读取</param>
        /// <param name="startData">开始关键值</param>
        /// <param name="endData">结束关键值</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回查询后的结果集</returns>
        public DataTable GetDataTableFromTable(string tableName, string indexName, object[] startData, object[] endData, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTableFromTable(tableName, indexName, DbRangeOptions.InclusiveEnd | DbRangeOptions.InclusiveStart, startData, endData, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 从数据表中获取数据集
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">数据表索引名称，如果为空，则不用索引，按表的顺序读取</param>
        /// <param name="dbRangeOptions">关键值查询方式</param>
        /// <param name="startData">开始关键值</param>
        /// <param name="endData">结束关键值</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <returns>返回查询后的结果集</returns>
        public DataTable GetDataTableFromTable(string tableName, string indexName, DbRangeOptions dbRangeOptions, object[] startData, object[] endData, long pageIndex, long pageSize)
        {
            int tryCount = 0;
            return GetDataTableFromTable(tableName, indexName, dbRangeOptions, startData, endData, pageIndex, pageSize, ref tryCount);
        }

        /// <summary>
        /// 从数据表中获取数据集
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        /// <param name="indexName">数据表索引名称，如果为空，则不用索引，按表的顺序读取</param>
        /// <param name="dbRangeOptions">关键值查询方式</param>
        /// <param name="startData">开始关键值</param>
        /// <param name="endData">结束关键值</param>
        /// <param name="pageIndex">页码:1为第一页，为空则表示全部</param>
        /// <param name="pageSize">每页显示的行数:小于1则表示全部</param>
        /// <param name="tryCount">重试次数</param>
        /// <returns>返回查询后的结果集</returns>
        private DataTable GetDataTableFromTable(string tableName, string indexName, DbRangeOptions dbRangeOptions,
            object[] startData, object[] endData, long pageIndex, long pageSize, ref int tryCount)
        {
            if (tableName == null || string.IsNullOrEmpty(tableName))
            {
                throw new Exception("需要指定查询数据的数据库名称");
            }
            tableName = tableName.Trim();

            DataTable dtReturn = new DataTable();
            bool isTry = false;
            long beginNum = 0;
            long endNum = 0;
            long rowCount = 0;
            DataRow newRow = null;

            SqlCeCommand oleCommand = null;
            try
            {
                beginNum = (pageSize) * (pageIndex - 1);
                endNum = beginNum + pageSize - 1;
                if (!_useTrans)
                {
                    OpenConnection();
                }

                oleCommand = _oleConn.CreateCommand(CommandType.TableDirect, tableName);
                if (_useTrans)
                {
                    oleCommand.Transaction = _oleTrans;
                }
                if (!string.IsNullOrEmpty(indexName))
                {
                    oleCommand.IndexName = indexName;
                    oleCommand.SetRange(dbRangeOptions, startData, endData);
                }

                IList<object[]> listValues = new List<object[]>();
                object[] values = null;
                int fieldCount = 0;
                using (SqlCeDataReader oleReader = oleCommand.ExecuteReader())
                {
                    fieldCount = oleReader.FieldCount;
                    for (int i = 0; i < fieldCount; i++)
                    {
                        dtReturn.Columns.Add(oleReader.GetName(i), oleReader.GetFieldType(i));
                    }

                    if (string.IsNullOrEmpty(indexName) || oleReader.Seek(DbSeekOptions.FirstEqual))
                    {
                        while (oleReader.Read())
                        {
                            rowCount += 1;
                            if (rowCount > beginNum)
                            {
                                values = new object[fieldCount];
                                oleReader.GetValues(values);
                                listValues.Add(values);
                            }
                            if (rowCount > endNum)
                            {
                                break;
                            }
                        }
                    }
                    oleReader.Close();
                }

                for (int i = 0; i < listValues.Count; i++)
                {
                    values = listValues[i];
                    newRow = dtReturn.NewRow();
                    for (int count = 0; count < fieldCount; count++)
                    {
                        newRow[count] = values[count];
                    }
                    dtReturn.Rows.Add(newRow);
                }
            }
            catch (SqlCeLockTimeoutException ste)
            {
                if (tryCount < 3)
                {
                    isTry = true;
                }
                else
                {
                    isTry = false;
                    throw ste;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (oleCommand != null)
                {
                    if (oleCommand.Transaction != null)
                    {
                        oleCommand.Transaction = null;
                    }
                    oleCommand = null;
                }
                if (!_useTrans)
                {
                    CloseConnection();
                }

                if (isTry)
                {
                    tryCount = tryCount + 1;
                    dtReturn = GetDataTableFromTable(tableName, indexName, dbRangeOptions, startData, endData, pageIndex, pageSize, ref tryCount);
                }
            }
            return dtReturn;
        }
        #endregion

        #region SqlCe数据库 操作 方便方法

        /// <summary>
        /// 判断数据集中是否有记录
        /// </summary>
        /// <param name="sql">查询sql语句</param>
        /// <param name="listParameter">查询参数</param>
        /// <returns>存在返回true，不存在返回false</returns>
        public bool ExistsRecord(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }
            sql = sql.Trim();

            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                sql = "select 1 AS a where exists(" + sql + ")";
                int result = DataConvert.ToInt(ExecuteScalar(sql, listParameter));
                if (result == 1)
                {
                    return true;
                }
                return false;
            }
            else
            {
                throw new Exception("必须为查询语句");
            }
        }

        /// <summary>
        /// 获取记录数量
        /// </summary>
        /// <param name="sql">查询sql语句</param>
        /// <param name="listParameter">查询参数</param>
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
                return DataConvert.ToInt(ExecuteScalar(sql, listParameter));
            }
            else
            {
                throw new Exception("必须为查询语句");
            }
        }

        #endregion
    }
}
