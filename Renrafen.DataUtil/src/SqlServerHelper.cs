/*
 * Implements IDbHelper for SQL Server using System.Data.SqlClient. It runs text or
 * stored-procedure commands, reads whole or paged result tables, manages a nestable transaction,
 * and reports database schema: tables, views, columns, and primary and foreign keys. Outside a
 * transaction each command opens its own connection and closes it in a finally block. Between
 * BeginTransaction and the outermost Commit or Rollback, every command reuses the one connection
 * and transaction held in instance fields. Schema is read from the sysobjects and syscolumns
 * catalog once per connection string and kept in SqlServerSchemeManager, so all instances with the
 * same connection string share it; the loads are serialized by one static lock.
 */
using Renrafen.CommonUtil;
using Renrafen.DataUtil.SqlServer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace Renrafen.DataUtil
{
    /// <summary>
    /// Every command overload funnels into one full-argument method per kind (non-query, scalar,
    /// table, paged table). Each of those picks between a per-call connection and the open
    /// transaction by checking _useTrans.
    /// </summary>
    class SqlServerHelper:IDbHelper
    {
        /// <summary>
        /// Static, so one lock serializes schema loading across all instances and all connection
        /// strings. Monitor locks are reentrant, which lets GetTablesAndViews and GetForeignKeys
        /// call each other while holding it on the same thread.
        /// </summary>
        private static object _lockObj = new object();

        /// <summary>
        /// Null whenever no connection is open. Outside a transaction it lives only for the
        /// duration of one command; inside a transaction it stays open until the outermost Commit
        /// or Rollback disposes it.
        /// </summary>
        private SqlConnection _oleConn;
        /// <summary>
        /// Set only by BeginTransaction and attached to every command while _useTrans is true.
        /// </summary>
        private SqlTransaction _oleTrans;
        private string _connString;
        private bool _disposed;
        /// <summary>
        /// Set to true by the constructors and by OpenConnection when it creates a connection. Set
        /// to false by CloseConnection and by the outermost Commit or Rollback.
        /// </summary>
        private bool _isBusying;
        /// <summary>
        /// When true, commands skip OpenConnection and CloseConnection and run on the shared
        /// _oleConn and _oleTrans.
        /// </summary>
        private bool _useTrans;
        /// <summary>
        /// Counts BeginTransaction calls made after the first one, while a transaction is already
        /// active. Commit and Rollback decrement it until it reaches 0, and only at 0 does the real
        /// transaction end.
        /// </summary>
        private int _beginNum;
        /// <summary>
        /// Set when a nested Rollback runs (_beginNum &gt; 0), so that the outermost Commit rolls
        /// back instead of committing.
        /// </summary>
        private bool _innerRollback;

        /// <summary>
        /// 数据库类型
        /// </summary>
        public DbTypeEnum DataBaseType
        {
            get { return DbTypeEnum.SqlServer; }
        }

        /// <summary>
        /// 数据库操作默认超时时间
        /// </summary>
        private readonly int Defaut_TimeOut = 60;

        public SqlServerHelper()
        {
            // The parameterless constructor always takes its connection string from
            // AppConfig.SqlServer_Conn.
            string connString = AppConfig.SqlServer_Conn;
            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
        }

        public SqlServerHelper(string connString)
        {
            // A null, empty or whitespace-only string falls back to AppConfig.SqlServer_Conn, so
            // the helper never holds a blank connection string.
            if (connString == null || connString.Trim().Length <= 0)
            {
                connString = AppConfig.SqlServer_Conn;
            }

            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
        }

        private void OpenConnection()
        {
            // Reuses an existing connection and reopens it if it is not Open. This path matters
            // inside a transaction, where BeginTransaction may call it again on the same
            // connection.
            if (_oleConn != null)
            {
                if (!_oleConn.State.Equals(ConnectionState.Open))
                {
                    _oleConn.Open();
                }
            }
            else
            {
                // Creates the connection lazily from _connString on first use after construction
                // or after a close.
                _oleConn = new SqlConnection(_connString);
                _oleConn.Open();
                _isBusying = true;
            }
        }

        private void CloseConnection()
        {
            // Closes and disposes the connection, then clears the field, so the next
            // OpenConnection builds a fresh SqlConnection. If no connection exists, only the flags
            // are reset.
            if (_oleConn != null)
            {
                _oleConn.Close();
                _oleConn.Dispose();
            }

            _isBusying = false;
            _oleConn = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The connection is disposed and the transaction reference is cleared without calling
        /// Commit or Rollback on it. _disposed is set either way, so a second call does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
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

        public int GetLastInsertId(string tableName, string idFieldName)
        {
            // Reads @@IDENTITY through ExecuteScalar and converts it with DataConvert.ToInt. The
            // table and field names passed in do not shape the query.
            object val = ExecuteScalar("SELECT @@IDENTITY");

            return DataConvert.ToInt(val);
        }

        /// <summary>
        /// 获取子表的信息
        /// </summary>
        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            // An empty list, never null, is returned for a blank name or for a table that no
            // foreign key points to.
            IList<ChildTableRelInfo> result = new List<ChildTableRelInfo>();
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return result;
            }

            Hashtable hshTableForeign_Keys = GetForeignKeys();
            Hashtable map = new Hashtable();

            // Parent table names in the foreign-key cache are stored lower-cased and trimmed, so
            // the argument is normalized the same way before the comparison.
            tableName = tableName.ToLower().Trim();
            ChildTableRelInfo cti = null;
            List<ForeignKey> foreignKeyList = null;
            IList<ForeignKey> fkList;
            foreach (DictionaryEntry item in hshTableForeign_Keys)
            {
                foreignKeyList = (List<ForeignKey>)item.Value;
                foreach (var fk in foreignKeyList)
                {
                    // Example: if orders has two foreign keys to customers,
                    // GetChildTableInfo("Customers") yields one ChildTableRelInfo for orders that
                    // holds both keys. The map groups every key by its child table.
                    if (fk.ParentTableName == tableName)
                    {
                        if (map.ContainsKey(fk.TableName))
                        {
                            cti = (ChildTableRelInfo)map[fk.TableName];
                        }
                        else
                        {
                            cti = new ChildTableRelInfo(fk.TableName, tableName);
                            map.Add(fk.TableName, cti);
                        }

                        fkList = cti.RelForeignKeys;
                        fkList.Add(fk);
                    }
                }
            }

            // The result order follows Hashtable enumeration, which does not follow insertion
            // order or table name.
            foreach (DictionaryEntry item in map)
            {
                result.Add((ChildTableRelInfo)item.Value);
            }

            return result;
        }

        private Hashtable GetForeignKeys()
        {
            // This is a double-checked cache read: the first check avoids taking the lock once
            // keys are cached, and the second check inside the lock stops a thread that waited
            // from loading them again.
            if (SqlServerSchemeManager.ContainsTableForeign_Keys(_connString))
            {
                return SqlServerSchemeManager.GetTableForeign_Keys(_connString);
            }

            lock (_lockObj)
            {
                if (SqlServerSchemeManager.ContainsTableForeign_Keys(_connString))
                {
                    return SqlServerSchemeManager.GetTableForeign_Keys(_connString);
                }

                Hashtable hsh = new Hashtable();
                DataTable dtForeign_keys = null;
                IList<DbParameter> oleParameterList = new List<DbParameter>();
                // One SqlParameter is reused for every table by changing only its Value.
                // PrepareParameters copies it into a new SqlParameter for each command, so no
                // command ever holds this instance.
                var oleP = new SqlParameter();
                oleP.ParameterName = "@fktable_name";
                oleParameterList.Add(oleP);
                // The table list comes from GetTablesAndViews, which may itself load the whole
                // schema, including this method's cache, through the reentrant lock.
                IList<string> tables = GetTablesAndViews();
                foreach (string tableName in tables)
                {
                    oleP.Value = tableName;
                    // sp_fkeys is called with @fktable_name set to the table, so each row
                    // describes one column of a foreign key declared on that table.
                    dtForeign_keys = GetDataTable("sp_fkeys", CommandType.StoredProcedure, oleParameterList);
                    if (dtForeign_keys != null && dtForeign_keys.Rows.Count > 0)
                    {
                        int length = dtForeign_keys.Rows.Count;
                        List<ForeignKey> fkQ = null;
                        ForeignKey fk = null;
                        for (int i = 0; i < length; i++)
                        {
                            // A table gets a key in hsh only when it has at least one foreign key.
                            // Keys keep the table name's original case from sysobjects, while the
                            // column and parent names are lower-cased.
                            if (hsh.ContainsKey(tableName))
                            {
                                fkQ = (List<ForeignKey>)hsh[tableName];
                            }
                            else
                            {
                                fkQ = new List<ForeignKey>();
                                hsh.Add(tableName, fkQ);
                            }

                            fk = new ForeignKey();
                            fk.FieldName = dtForeign_keys.Rows[i]["FKCOLUMN_NAME"].ToString().ToLower().Trim();
                            fk.TableName = tableName;
                            fk.ParentFieldName = dtForeign_keys.Rows[i]["PKCOLUMN_NAME"].ToString().ToLower().Trim();
                            fk.ParentTableName = dtForeign_keys.Rows[i]["PKTABLE_NAME"].ToString().ToLower().Trim();
                            fkQ.Add(fk);
                        }
                    }
                }

                SqlServerSchemeManager.AddTableForeign_Keys(_connString, hsh);

                return hsh;
            }
        }

        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            // Looks the name up exactly as given, in a case-sensitive Hashtable keyed by the
            // sysobjects spelling. Returns null, not an empty list, when the table declares no
            // foreign keys.
            Hashtable tableForeign_Keys = GetForeignKeys();
            IList<ForeignKey> list = null;
            if (tableForeign_Keys.ContainsKey(tableName))
            {
                list = (List<ForeignKey>)tableForeign_Keys[tableName];
            }
            else
            {
                list = null;
            }

            return list;
        }

        /// <summary>
        /// 获取所有的列的描述
        /// </summary>
        private DataTable GetColumnsDescription()
        {
            // Starts as an empty table so callers can check Rows.Count even when the query fails
            // and the exception is only logged.
            DataTable dtDescription = new DataTable();
            try
            {
                // The @@version text picks the catalog query: text matching the 2000 pattern reads
                // sysproperties, and every other version reads sys.extended_properties. Both
                // queries return tablename, columnname and columndesc.
                string ver = DataConvert.ToString(ExecuteScalar("select @@version"));
                string strSql = null;
                if (ver.IndexOf("Microsoft SQL Server  2000") >= 0)
                {
                    strSql = @"select object_name(c.[id]) as tablename,c.[name] as columnname,d.[value] as columndesc
                            from syscolumns c  left join sysproperties d  
                            on (c.id = d.id and c.colid = d.smallid)   
                            where d.[value] is not null";

                    dtDescription = GetDataTable(strSql);
                }
                else if (ver.IndexOf("Microsoft SQL Server 2005") >= 0)
                {
                    strSql = @"select object_name(c.[id]) as tablename,c.[name] as columnname,e.[value] as columndesc from syscolumns c 
                            left join sys.extended_properties e on c.id=e.major_id and c.colid=e.minor_id
                            where e.[value] is not null";
                    dtDescription = GetDataTable(strSql);
                }
                else
                {
                    strSql = @"select object_name(c.[id]) as tablename,c.[name] as columnname,e.[value] as columndesc from syscolumns c 
                            left join sys.extended_properties e on c.id=e.major_id and c.colid=e.minor_id
                            where e.[value] is not null";
                    dtDescription = GetDataTable(strSql);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

            return dtDescription;
        }

        private string GetColumnsSql()
        {
            // Returns one row per column of every user table (xtype U) and view (xtype V). It
            // includes type name, length, nullability, the identity flag, an ispk flag that is 1
            // when the column belongs to an index of a PK object on the table, and the default's
            // definition text from syscomments.
            return @"select object_name(c.[id]) as tablename,
                    c.[name] as columnname,t.[name] as typename,c.[length],c.[isnullable],
                    COLUMNPROPERTY(c.id,c.name,'IsIdentity') as isIdentity,
                    (case when (
	                    SELECT count(*)
	                    FROM sysobjects
	                    WHERE (name in
		                    (SELECT name
			                    FROM sysindexes
			                    WHERE (id = c.id) AND (indid in
				                    (SELECT indid
					                    FROM sysindexkeys
					                    WHERE (id = c.id) AND (colid in
						                    (SELECT colid
							                    FROM syscolumns a
							                    WHERE (id = c.id) AND (name = a.name) and a.name=c.name )))))) AND (xtype = 'PK'))>0
                    then 1 else 0 end) as ispk,
                    e.[text] as defaultValue
                    from syscolumns c 
                    inner join systypes t on c.xusertype=t.xusertype 
                    inner join sysobjects o on c.[id]=o.[id]
                    left join syscomments e on c.[cdefault]=e.[id]
                    where o.xtype='U' or o.xtype='V' order by tablename asc";
        }

        private Hashtable GetColumnsIntenal()
        {
            Hashtable tableList = new Hashtable();

            string strSql = GetColumnsSql();
            // Runs the catalog query from GetColumnsSql. When it returns no rows, an empty
            // Hashtable is returned and descriptions are not queried.
            DataTable dtColumn = GetDataTable(strSql);

            if (dtColumn == null || dtColumn.Rows.Count <= 0)
            {
                return tableList;
            }

            DataTable dtColumnDescription = GetColumnsDescription();

            string tableName = null;
            IList<Field> fields = null;
            Field field = null;
            DataRow[] rowArr = null;
            foreach (DataRow row in dtColumn.Rows)
            {
                // Table and column names are trimmed and lower-cased, so GetFields, GetField and
                // GetPrimaryKeys must look them up in lower case.
                tableName = row["tablename"].ToString().Trim().ToLower();
                if (tableList.ContainsKey(tableName))
                {
                    fields = (List<Field>)tableList[tableName];
                }
                else
                {
                    fields = new List<Field>();
                    tableList.Add(tableName, fields);
                }

                field = new Field();
                field.AutoIncrease = DataConvert.StrToBool(row["isIdentity"].ToString());
                field.FieldName = row["columnname"].ToString().ToLower().Trim();
                field.FieldType = GetDataType(row["typename"].ToString());
                field.FieldTypeString = row["typename"].ToString();
                // GetDefaultValue returns null only when syscomments had no default, so HasDefault
                // follows from that null check.
                field.DefaultValue = GetDefaultValue(row["defaultValue"]);
                if (field.DefaultValue == null)
                {
                    field.HasDefault = false;
                }
                else
                {
                    field.HasDefault = true;
                }
                field.IsKey = DataConvert.StrToBool(row["ispk"].ToString());
                field.Is_Nullable = DataConvert.StrToBool(row["isnullable"].ToString());
                if (dtColumnDescription.Rows.Count <= 0)
                {
                    field.FieldDesc = "";
                }
                else
                {
                    // DataTable.Select compares strings case-insensitively unless CaseSensitive is
                    // set, so the lower-cased names still match the catalog spelling. Only the
                    // first matching description is used.
                    rowArr = dtColumnDescription.Select("tablename='" + tableName + "'" + " and " + "columnname='" + field.FieldName + "'");
                    if (rowArr.Length <= 0)
                    {
                        field.FieldDesc = "";
                    }
                    else
                    {
                        field.FieldDesc = DataConvert.ToString(rowArr[0]["columndesc"]);
                    }
                }

                fields.Add(field);
            }

            return tableList;
        }

        private object GetDefaultValue(object defaultVal)
        {
            // A column without a default arrives as DBNull from the left join on syscomments and
            // maps to null.
            if (defaultVal == null || defaultVal.Equals(DBNull.Value))
            {
                return null;
            }

            string val = defaultVal.ToString();
            // Strips SQL Server's wrapping from stored default text. For example "((0))" has
            // length 5, so Substring(2, 1) gives "0", and "(N'abc')" has length 8, so Substring(3,
            // 3) gives "abc". The result stays a string rather than a typed value.
            if (val.StartsWith("((") && val.EndsWith("))"))
            {
                return val.Substring(2, val.Length - 4);
            }
            else if (val.StartsWith("(N'") && val.EndsWith("')"))
            {
                return val.Substring(3, val.Length - 5);
            }
            else if (val == "(getdate())")
            {
                // A getdate() default becomes the DateTime at the moment the schema was loaded,
                // and that value then stays in the cache.
                return DateTime.Now;
            }

            return val;
        }

        /// <summary>
        /// Maps systypes names to DbType. Any name not listed here, such as varchar, nvarchar, char
        /// or text, falls through to DbType.String.
        /// </summary>
        private DbType GetDataType(string dataType)
        {
            string type = dataType;
            switch (type)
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

        private Hashtable GetColumns()
        {
            // The column cache is filled without taking _lockObj. The first load normally happens
            // inside GetTablesAndViews, which already holds the lock.
            if (SqlServerSchemeManager.ContainsTableColumns(_connString))
            {
                return SqlServerSchemeManager.GetTableColumns(_connString);
            }

            Hashtable columnsHash = GetColumnsIntenal();
            SqlServerSchemeManager.AddTableColumns(_connString, columnsHash);

            return columnsHash;
        }

        public IList<Field> GetFields(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return null;
            }

            // Uses the cached column map, loading it on first use. A null return means a blank or
            // unknown name, not a table with no columns.
            Hashtable tableList = GetColumns();

            tableName = tableName.Trim().ToLower();
            if (!tableList.ContainsKey(tableName))
            {
                return null;
            }

            IList<Field> result = new List<Field>();

            IList<Field> fields = (IList<Field>)tableList[tableName];
            foreach (var f in fields)
            {
                // Each Field is cloned, so callers can change the returned objects without
                // altering the shared cache.
                result.Add(f.Clone());
            }

            return result;
        }

        /// <summary>
        /// Both names are trimmed and lower-cased before matching. Returns a clone of the first
        /// field with that name, or null when the table or column is unknown or an argument is
        /// blank.
        /// </summary>
        public Field GetField(string tableName, string columnName)
        {
            if (tableName == null || tableName.Trim().Length <= 0 || columnName == null || columnName.Trim().Length <= 0)
            {
                return null;
            }

            Hashtable tableList = GetColumns();

            tableName = tableName.Trim().ToLower();
            if (!tableList.ContainsKey(tableName))
            {
                return null;
            }

            columnName = columnName.ToLower().Trim();
            IList<Field> fields = (IList<Field>)tableList[tableName];
            foreach (var f in fields)
            {
                if (f.FieldName == columnName)
                {
                    return f.Clone();
                }
            }

            return null;
        }

        private IList<string> GetTables()
        {
            if (SqlServerSchemeManager.ContainsTables(_connString))
            {
                return SqlServerSchemeManager.GetTables(_connString);
            }

            lock (_lockObj)
            {
                if (SqlServerSchemeManager.ContainsTables(_connString))
                {
                    return SqlServerSchemeManager.GetTables(_connString);
                }

                // GetTablesAndViews fills both the table and view caches together. The check after
                // it covers the case where nothing was stored, which returns an empty list.
                GetTablesAndViews();

                if (SqlServerSchemeManager.ContainsTables(_connString))
                {
                    return SqlServerSchemeManager.GetTables(_connString);
                }
                else
                {
                    return new List<string>();
                }
            }
        }

        private IList<string> GetViews()
        {
            if (SqlServerSchemeManager.ContainsViews(_connString))
            {
                return SqlServerSchemeManager.GetViews(_connString);
            }

            lock (_lockObj)
            {
                if (SqlServerSchemeManager.ContainsViews(_connString))
                {
                    return SqlServerSchemeManager.GetViews(_connString);
                }

                // Works the same way as GetTables, but for views. An empty list comes back when
                // the cache still has no view entry after loading.
                GetTablesAndViews();

                if (SqlServerSchemeManager.ContainsViews(_connString))
                {
                    return SqlServerSchemeManager.GetViews(_connString);
                }
                else
                {
                    return new List<string>();
                }
            }
        }

        public bool IfExistTable(string tableName)
        {
            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return false;
            }

            IList<string> tables = GetTables();
            foreach (var table in tables)
            {
                // Compares trimmed, lower-cased names one by one against the cached list, which
                // keeps the sysobjects spelling, so the match ignores case.
                if (table.ToLower().Trim() == tableName.ToLower().Trim())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IfExistView(string viewName)
        {
            if (viewName == null || viewName.Trim().Length <= 0)
            {
                return false;
            }

            IList<string> views = GetViews();
            foreach (var view in views)
            {
                if (view.ToLower().Trim() == viewName.ToLower().Trim())
                {
                    return true;
                }
            }

            return false;
        }

        private IList<string> GetTablesAndViewsFromCache()
        {
            // Combines the cached lists with tables first and views after. Either part may be
            // missing or empty, and no database query is made here.
            IList<string> tableAndViews = new List<string>();
            IList<string> tables = new List<string>();
            IList<string> views = new List<string>();

            if (SqlServerSchemeManager.ContainsTables(_connString))
            {
                tables = SqlServerSchemeManager.GetTables(_connString);
            }

            if (SqlServerSchemeManager.ContainsViews(_connString))
            {
                views = SqlServerSchemeManager.GetViews(_connString);
            }

            if (tables != null && tables.Count > 0)
            {
                for (int i = 0; i < tables.Count; i++)
                {
                    tableAndViews.Add(tables[i]);
                }
            }

            if (views != null && views.Count > 0)
            {
                for (int i = 0; i < views.Count; i++)
                {
                    tableAndViews.Add(views[i]);
                }
            }

            return tableAndViews;
        }

        private IList<string> GetTablesAndViews()
        {
            // Either cache entry being present counts as loaded, so a cache holding only tables
            // returns just those tables.
            if (SqlServerSchemeManager.ContainsTables(_connString) || SqlServerSchemeManager.ContainsViews(_connString))
            {
                return GetTablesAndViewsFromCache();
            }

            lock (_lockObj)
            {
                if (SqlServerSchemeManager.ContainsTables(_connString) || SqlServerSchemeManager.ContainsViews(_connString))
                {
                    return GetTablesAndViewsFromCache();
                }

                // Reads every user table (U) and view (V) name in one catalog query. Names keep
                // their database case.
                string strSql = "select [name],[xtype] from sysobjects where xtype='U' or xtype='V' order by name asc";
                var dt = GetDataTable(strSql);
                IList<string> tables = new List<string>();
                IList<string> views = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["xtype"].ToString().ToUpper().Trim() == "V")
                    {
                        views.Add(row["name"].ToString());
                    }
                    else if (row["xtype"].ToString().ToUpper().Trim() == "U")
                    {
                        tables.Add(row["name"].ToString());
                    }
                }

                // The table and view caches must be stored before GetForeignKeys runs.
                // GetForeignKeys calls back into this method, and without these entries the
                // re-entered call would query sysobjects again and recurse without end.
                SqlServerSchemeManager.AddTables(_connString, tables);
                SqlServerSchemeManager.AddViews(_connString, views);

                // Preloads columns and foreign keys while still holding the lock, so one pass
                // caches the whole schema for this connection string.
                GetColumns();
                GetForeignKeys();

                return GetTablesAndViewsFromCache();
            }
        }

        public void ReloadDbSchema()
        {
            // Drops every cached schema entry for this connection string and reloads tables,
            // views, columns and foreign keys immediately.
            SqlServerSchemeManager.ClearDbSchema(_connString);

            GetTablesAndViews();
        }

        public IList<string> GetPrimaryKeys(string tableName)
        {
            IList<string> pkList = new List<string>();

            if (tableName == null || tableName.Trim().Length <= 0)
            {
                return pkList;
            }

            // The trimmed, lower-cased name is used both for the existence check and as the key
            // into the lower-cased column and primary-key caches.
            tableName = tableName.Trim().ToLower();
            //因为列出的都是表的主键名称，所以，列出之前需要判断表名以及视图名是否出现在数据库中，如果不存在则无需列出主键名称
            if (!IfExistTable(tableName) && !IfExistView(tableName))
            {
                return pkList;
            }

            Hashtable hshTablePrimaryKeys = null;
            // Primary-key lists are built lazily, one table at a time, into a Hashtable registered
            // with SqlServerSchemeManager on first use. Later calls find the same Hashtable there.
            if (SqlServerSchemeManager.ContainsTablePrimaryKeys(_connString))
            {
                hshTablePrimaryKeys = SqlServerSchemeManager.GetTablePrimaryKeys(_connString);
            }
            else
            {
                hshTablePrimaryKeys = new Hashtable();
                SqlServerSchemeManager.AddTablePrimaryKeys(_connString, hshTablePrimaryKeys);
            }

            if (hshTablePrimaryKeys.ContainsKey(tableName))
            {
                // Returns the cached list itself, not a copy, so changes made by a caller alter
                // the cache.
                pkList = (IList<string>)hshTablePrimaryKeys[tableName];
            }
            else
            {
                // Locks on the shared Hashtable itself and checks again inside, so two threads
                // asking for the same table add its entry once.
                lock (hshTablePrimaryKeys)
                {
                    if (!hshTablePrimaryKeys.ContainsKey(tableName))
                    {
                        Hashtable hshFields = GetColumns();
                        IList<Field> fields = (IList<Field>)hshFields[tableName];
                        // Collects, in catalog order, every column whose ispk flag was set.
                        // Example: an order_items table keyed on (order_id, item_id) yields both
                        // names.
                        foreach (var f in fields)
                        {
                            if (f.IsKey)
                            {
                                pkList.Add(f.FieldName);
                            }
                        }

                        hshTablePrimaryKeys.Add(tableName, pkList);
                    }
                    else
                    {
                        pkList = (IList<string>)hshTablePrimaryKeys[tableName];
                    }
                }
            }

            return pkList;
        }

        /// <summary>
        /// 数据库是否正忙
        /// </summary>
        public bool IsBusying
        {
            // Reports the flag managed by the constructors, OpenConnection, CloseConnection,
            // Commit and Rollback. The setter lets callers overwrite it directly.
            get
            {
                return _isBusying;
            }
            set
            {
                _isBusying = value;
            }
        }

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
            // The default timeout is 60 seconds, from Defaut_TimeOut, and goes into
            // SqlCommand.CommandTimeout.
            return ExecuteNonQuery(sql, cmdType, listParameter, Defaut_TimeOut);
        }

        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            int result = 0;
            try
            {
                using (SqlCommand oleCmd = new SqlCommand())
                {
                    // Outside a transaction a connection is opened for this one command. Inside a
                    // transaction the shared connection and transaction are attached and left
                    // open.
                    if (!_useTrans)
                    {
                        OpenConnection();

                        oleCmd.Connection = _oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = _oleConn;
                        oleCmd.Transaction = _oleTrans;
                    }

                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    oleCmd.CommandTimeout = timeOut;
                    PrepareParameters(oleCmd, listParameter);

                    result = oleCmd.ExecuteNonQuery();

                    // Runs after execution so that output, input-output and return-value
                    // parameters in the caller's list receive the values set by the server.
                    OperateParameters(oleCmd, listParameter);
                }
            }
            catch (SqlException ex)
            {
                // Failures are logged through WriteLog and thrown again, so callers still see the
                // exception.
                WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                WriteLog(ex);

                throw ex;
            }
            finally
            {
                // Closes only the per-call connection. During a transaction the connection must
                // stay open for the following commands and for Commit or Rollback.
                if (!_useTrans)
                {
                    CloseConnection();
                }
            }

            return result;
        }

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

        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            object result = null;
            try
            {
                using (SqlCommand oleCmd = new SqlCommand())
                {
                    if (!_useTrans)
                    {
                        OpenConnection();
                        oleCmd.Connection = _oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = _oleConn;
                        oleCmd.Transaction = _oleTrans;
                    }

                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    oleCmd.CommandTimeout = timeOut;
                    PrepareParameters(oleCmd, listParameter);

                    // Returns the first column of the first row, or null when the query produces
                    // no rows.
                    result = oleCmd.ExecuteScalar();

                    OperateParameters(oleCmd, listParameter);
                }
            }
            catch (InvalidOperationException ex)
            {
                WriteLog(ex);

                throw ex;
            }
            catch (NullReferenceException ex)
            {
                WriteLog(ex);

                throw ex;
            }
            catch (SqlException ex)
            {
                WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                WriteLog(ex);

                throw ex;
            }
            finally
            {
                if (!_useTrans)
                {
                    CloseConnection();
                }
            }

            return result;
        }

        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            return ExecuteScalar(sql, cmdType, listParameter, Defaut_TimeOut);
        }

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
            // This overload sets no CommandTimeout, so the SqlCommand default applies rather than
            // Defaut_TimeOut. The paged overloads do set the timeout.
            DataTable dt = new DataTable();
            try
            {
                using (SqlCommand oleCmd = new SqlCommand())
                {
                    if (!_useTrans)
                    {
                        OpenConnection();
                        oleCmd.Connection = _oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = _oleConn;
                        oleCmd.Transaction = _oleTrans;
                    }

                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    PrepareParameters(oleCmd, listParameter);

                    using (SqlDataAdapter adapter = new SqlDataAdapter())
                    {
                        adapter.SelectCommand = oleCmd;
                        // The adapter uses the command's connection as it is. Because the
                        // connection is already open, Fill leaves opening and closing to this
                        // method.
                        adapter.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                WriteLog(ex);

                throw ex;
            }
            finally
            {
                if (!_useTrans)
                {
                    CloseConnection();
                }
            }

            return dt;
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
            return GetDataTable(sql, cmdType, listParameter, pageIndex, pageSize, Defaut_TimeOut);
        }

        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, int timeOut)
        {
            DataTable dt = new DataTable();
            //起始行
            long minRec;
            //结束行
            long maxRec;
            //当前是第几行
            long curRec = 0;
            DataRow row = null;
            try
            {
                // A blank statement returns an empty table without touching the database. The
                // finally block still runs, and CloseConnection only resets the already-null
                // fields.
                if (sql == null || sql.Trim().Length <= 0)
                {
                    return dt;
                }

                // Limits the server to the first pageIndex × pageSize rows. The loop below then
                // skips the rows belonging to earlier pages.
                sql = OperateQuerySql(sql, pageIndex, pageSize);

                // Example: pageIndex 3 and pageSize 10 give minRec 20 and maxRec 29. Rows 21 to 30
                // are copied, and the loop stops after row 30. pageIndex 1 copies rows 1 to 10.
                minRec = (pageSize * (pageIndex - 1));
                maxRec = (minRec + pageSize - 1);

                using (SqlCommand oleCmd = new SqlCommand())
                {
                    if (!_useTrans)
                    {
                        OpenConnection();
                        oleCmd.Connection = _oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = _oleConn;
                        oleCmd.Transaction = _oleTrans;
                    }

                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    oleCmd.CommandTimeout = timeOut;
                    PrepareParameters(oleCmd, listParameter);

                    using (SqlDataReader dr = oleCmd.ExecuteReader())
                    {
                        // Builds the result columns from the reader's names and CLR types before
                        // any rows are read, so an empty page still has the right column layout.
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            dt.Columns.Add(dr.GetName(i), dr.GetFieldType(i));
                        }

                        while (dr.Read())
                        {
                            curRec++;
                            if (curRec > minRec)
                            {
                                row = dt.NewRow();

                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    row[i] = dr.GetValue(i);
                                }

                                dt.Rows.Add(row);
                            }

                            // The check runs after the row is added, so the row where curRec first
                            // exceeds maxRec is included and reading then stops.
                            if (curRec > maxRec)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                WriteLog(ex);

                throw ex;
            }
            finally
            {
                if (!_useTrans)
                {
                    CloseConnection();
                }
            }

            return dt;
        }

        private void OperateParameters(SqlCommand oleCmd, IList<DbParameter> listParameter)
        {
            if (listParameter == null)
            {
                return;
            }

            foreach (var p in listParameter)
            {
                // Matches the caller's parameters to the command's copies by ParameterName, which
                // is why PrepareParameters keeps the names unchanged.
                if (p.Direction != ParameterDirection.Input)
                {
                    p.Value = oleCmd.Parameters[p.ParameterName].Value;
                }
            }
        }

        private void PrepareParameters(SqlCommand oleCmd, IList<DbParameter> listParameter)
        {
            if (oleCmd == null || listParameter == null)
            {
                return;
            }

            SqlParameter oleP = null;

            foreach (var p in listParameter)
            {
                // Creates a fresh SqlParameter for each entry, so the caller's DbParameter objects
                // are never attached to a command and can be passed again.
                oleP = new SqlParameter();
                oleP.DbType = p.DbType;
                oleP.Direction = p.Direction;
                oleP.IsNullable = true;
                // Setting SqlDbType after DbType overrides the type, so the type actually sent to
                // the server is the one DbTypeConverter picks from DbType and SourceColumn.
                oleP.SqlDbType = DbTypeConverter.GetSqlDbParameterType(p.DbType, p.SourceColumn);
                oleP.ParameterName = p.ParameterName;
                oleP.Value = OperateParamValue(p.Value);

                oleCmd.Parameters.Add(oleP);
            }
        }

        private object OperateParamValue(object paramValue)
        {
            if (paramValue == null)
            {
                // A null value becomes DBNull.Value, which is what ADO.NET sends as SQL NULL.
                return DBNull.Value;
            }
            else if (paramValue.GetType().Equals(typeof(DateTime)))
            {
                DateTime tempt = (DateTime)paramValue;
                // SQL Server's datetime type cannot store dates before 1753-01-01, so earlier
                // values, including DateTime.MinValue, become 1900-01-01. The value is then sent
                // as "yyyy-MM-dd HH:mm:ss" text, which drops fractional seconds.
                if (tempt < new DateTime(1753, 1, 1))
                {
                    tempt = new DateTime(1900, 1, 1);
                }

                return tempt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                return paramValue;
            }
        }

        private void WriteLog(Exception ex)
        {
            try
            {
                // Any failure inside logging is swallowed, so the caller rethrows the original SQL
                // error rather than a logging error.
                Log.WriteLog("执行sql语句出错", ex);
            }
            catch { }
        }

        private string OperateQuerySql(string sql, long pageIndex, long pageSize)
        {
            // Example: "select name from t" with pageIndex 2 and pageSize 10 becomes "select top
            // 20 name from t", and "select distinct a from t" becomes "select distinct top 20 a
            // from t". Statements that already start with top, or that do not start with select
            // (such as a stored procedure name), are returned trimmed but otherwise unchanged.
            long recordCount = pageSize * pageIndex;
            string tmpSql = "";
            sql = sql.Trim();
            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                tmpSql = sql.Substring("select".Length).Trim();
                if (tmpSql.IndexOf("distinct", StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    tmpSql = tmpSql.Substring("distinct".Length).Trim();
                    if (tmpSql.IndexOf("top", StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        sql = "select distinct top " + recordCount.ToString() + " " + tmpSql;
                    }
                }
                else
                {
                    if (tmpSql.IndexOf("top", StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        sql = "select top " + recordCount.ToString() + " " + tmpSql;
                    }
                }
            }

            return sql;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            // With no argument the transaction uses ReadUncommitted isolation.
            BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        public void BeginTransaction(IsolationLevel level)
        {
            try
            {
                // Opens or reuses the instance connection. The transaction is created only on the
                // first call; later calls just raise _beginNum, so the nesting is counted rather
                // than real.
                OpenConnection();
                if (!_useTrans)
                {
                    _oleTrans = _oleConn.BeginTransaction(level);
                    _useTrans = true;
                    _innerRollback = false;
                }
                else
                {
                    _beginNum++;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            try
            {
                // Only the outermost Commit, reached when _beginNum is 0, ends the transaction.
                // Example: Begin, Begin, Rollback, Commit leaves _innerRollback set, so this
                // Commit rolls everything back and throws.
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
                // At the outermost level the transaction and connection are disposed and both
                // flags are cleared, even when Commit failed, so the helper returns to per-call
                // connections. Nested calls only decrement the counter.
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

                        _oleConn.Dispose();
                        _oleConn = null;
                    }
                }
                else
                {
                    _beginNum--;
                }
            }
        }

        /// <summary>
        /// 事务抛出异常，回滚
        /// </summary>
        public void Rollback()
        {
            try
            {
                // A nested Rollback does not touch the database. It records _innerRollback so that
                // the outermost Commit rolls back the whole transaction instead of committing.
                if (_beginNum == 0)
                {
                    if (_oleConn != null && _oleTrans != null)
                    {
                        _oleTrans.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup works the same way as in Commit: the outermost call releases the
                // transaction and connection, and a nested call decrements _beginNum and marks the
                // inner rollback.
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

                        _oleConn.Dispose();
                        _oleConn = null;
                    }
                }
                else
                {
                    _beginNum--;
                    _innerRollback = true;
                }
            }
        }

        /// <summary>
        /// 获取所有数据库表
        /// </summary>
        public IList<string> GetDBTables()
        {
            // Returns the cached table names, not the views, loading the schema on first use.
            return GetTables();
        }

        public bool ExistsRecord(string sql, IList<DbParameter> listParameter)
        {
            // A null or empty statement throws before any query runs. Only statements whose
            // trimmed text starts with select, in any case, are accepted; any other statement
            // throws.
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }

            sql = sql.Trim();

            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // Wraps the query in an EXISTS test. It returns true only when the scalar converts
                // to 1; when no row exists the wrapper yields no row, and that result gives false.
                sql = "select 1 AS a where exists(" + sql + ")";
                int val = DataConvert.ToInt(ExecuteScalar(sql, listParameter));
                if (val == 1)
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

        public int GetCount(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }

            sql = sql.Trim();

            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // Example: "select id from a" becomes "select count(*)  AS a from (select id from
                // a)T", so the count covers every row the inner query would return.
                sql = "select count(*)  AS a from (" + sql + ")T";

                return DataConvert.ToInt(ExecuteScalar(sql, listParameter));
            }
            else
            {
                throw new Exception("必须为查询语句");
            }
        }
    }
}
