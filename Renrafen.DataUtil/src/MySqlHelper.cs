/*
 * Runs SQL against a MySQL database and reads and caches that database's schema: its tables,
 * columns, foreign keys and primary keys. Outside a transaction, each query method opens a
 * connection through OpenConnection, runs one command and closes it again in its finally block.
 * Between BeginTransaction and Commit or Rollback, commands share one open connection and
 * transaction, and nested begin calls are counted instead of opened. Schema data is loaded from
 * information_schema or "show tables" and stored in MySqlSchemeManager, keyed by connection
 * string. The loads use double-checked locking on the static _lockObj, and GetTablesAndViews fills
 * the tables, views, columns and foreign keys caches in one pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using Renrafen.CommonUtil;
using Renrafen.DataUtil.MySql;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections;
using System.Data.SqlServerCe;




namespace Renrafen.DataUtil
{
    /// <summary>
    /// Instances hold connection and transaction state in fields without synchronisation, so each
    /// instance serves one caller at a time; only the schema caches are shared across instances.
    /// </summary>
    class MySqlHelper : IDbHelper, IDisposable
    {
        public DbTypeEnum DataBaseType { get { return DbTypeEnum.MySql; } }

        /// <summary>
        /// Null until OpenConnection runs, and set back to null by CloseConnection, Commit,
        /// Rollback and Dispose, so a later call builds a fresh connection.
        /// </summary>
        MySqlConnection _oleConn;
        /// <summary>
        /// Set only by the outermost BeginTransaction and cleared when the outermost Commit or
        /// Rollback finishes.
        /// </summary>
        MySqlTransaction _oleTrans;
        string _connString;
        bool _disposed;
        /// <summary>
        /// True while a connection is in use or just after construction; cleared when a connection
        /// is closed or a transaction ends.
        /// </summary>
        bool _isBusying;
        /// <summary>
        /// Chooses the execution path: when true, commands reuse _oleConn and _oleTrans and leave
        /// the connection open after running.
        /// </summary>
        bool _useTrans;
        /// <summary>
        /// Number of BeginTransaction calls nested inside the outermost one; Commit and Rollback
        /// decrement it until it reaches zero, and only then act on the real transaction.
        /// </summary>
        int _beginNum;
        /// <summary>
        /// Set when a nested Rollback runs, so that the outermost Commit rolls back and throws
        /// instead of committing.
        /// </summary>
        bool _innerRollback;
        /// <summary>
        /// Seconds passed as CommandTimeout by ExecuteNonQuery and ExecuteScalar when no timeout is
        /// given.
        /// </summary>
        readonly int Defaut_TimeOut = 60;

        /// <summary>
        /// Takes its connection string from AppConfig.MySql_Conn; no connection is opened until the
        /// first command runs.
        /// </summary>
        public MySqlHelper()
        {
            string connString = AppConfig.MySql_Conn;
            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
        }

        public MySqlHelper(string connString)
        {
            // A null, empty or whitespace-only string falls back to the configured connection, so
            // "  " behaves the same as the parameterless constructor.
            if (null == connString || connString.Trim().Length <= 0)
            {
                connString = AppConfig.MySql_Conn;
            }
            _oleConn = null;
            _oleTrans = null;
            _connString = connString;
            _useTrans = false;
            _isBusying = true;
            _disposed = false;
        }

        /// <summary>
        /// Reuses the existing connection and reopens it if it has been closed; otherwise creates
        /// and opens a new one from _connString. BeginTransaction and the non-transactional path of
        /// each execute method call it.
        /// </summary>
        private void OpenConnection()
        {
            if (_oleConn != null)
            {
                if (!_oleConn.State.Equals(ConnectionState.Open))
                {
                    _oleConn.Open();
                }
            }
            else
            {
                _oleConn = new MySqlConnection(_connString);
                _oleConn.Open();
                _isBusying = true;
            }
        }

        /// <summary>
        /// Disposing and nulling the connection here means every non-transactional command gets its
        /// own new connection on the next OpenConnection call.
        /// </summary>
        private void CloseConnection()
        {
            if (null != _oleConn)
            {
                _oleConn.Close();
                _oleConn.Dispose();
            }
            _isBusying = false;
            _oleConn = null;
        }

        /// <summary>
        /// Suppresses finalization after releasing the connection; a second call does nothing,
        /// because _disposed is checked first.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        //释放资源
        private void Dispose(bool disposing)
        {
            if (false == this._disposed)
            {
                // Only managed objects are released, and only on the explicit Dispose path; the
                // transaction reference is dropped without calling Rollback or Dispose on it.
                if (disposing)
                {
                    if (null != _oleConn)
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
            string sql = "SELECT @@IDENTITY";
            object obj = this.ExecuteScalar(sql);
            return DataConvert.ToInt(obj);
        }


        /// <summary>
        /// Builds one ChildTableRelInfo for each table that has a foreign key pointing at
        /// tableName, grouping all such keys of a child table together; null or blank input gives
        /// an empty list.
        /// </summary>
        public IList<ChildTableRelInfo> GetChildTableInfo(string tableName)
        {
            IList<ChildTableRelInfo> list = new List<ChildTableRelInfo>();
            if (null == tableName || tableName.Trim().Length <= 0)
            {
                return list;
            }

            Hashtable allForeign = this.GetForeignKeys();
            Hashtable HashChild = new Hashtable();

            // Lowercased because GetForeignKeys stores ParentTableName in lowercase, so "Orders"
            // and "orders" find the same children.
            tableName = tableName.ToLower().Trim();
            ChildTableRelInfo child = null;
            List<ForeignKey> fks = null;
            foreach (DictionaryEntry de in allForeign)
            {
                fks = (List<ForeignKey>)de.Value;
                foreach (ForeignKey fk in fks)
                {
                    if (fk.ParentTableName == tableName)
                    {
                        // Example: if child table order_item has two keys referencing orders, the
                        // first match creates the entry and the second appends to its
                        // RelForeignKeys.
                        if (HashChild.ContainsKey(fk.TableName))
                        {
                            child = (ChildTableRelInfo)HashChild[fk.TableName];

                        }
                        else
                        {
                            child = new ChildTableRelInfo(fk.TableName, tableName);
                            HashChild.Add(fk.TableName, child);
                        }
                        IList<ForeignKey> fks2 = child.RelForeignKeys;
                        fks2.Add(fk);
                    }
                }
            }
            // The list order follows Hashtable enumeration, so callers must not rely on any
            // particular ordering of child tables.
            foreach (DictionaryEntry de in HashChild)
            {
                list.Add((ChildTableRelInfo)de.Value);
            }
            return list;
        }



        /// <summary>
        /// Returns a Hashtable from table name (as given by "show tables") to a
        /// List&lt;ForeignKey&gt;, loading it once per connection string and serving later calls
        /// from MySqlSchemeManager.
        /// </summary>
        private Hashtable GetForeignKeys()
        {
            if (MySqlSchemeManager.ContainsTableForeign_Keys(this._connString))
            {

                return MySqlSchemeManager.GetTableForeign_Keys(this._connString);
            }

            // The second cache check inside the lock keeps two threads from both querying the
            // schema; the lock is reentrant, which matters because GetTablesAndViews also takes it
            // and calls back into this method.
            lock (_lockObj)
            {
                if (MySqlSchemeManager.ContainsTableForeign_Keys(this._connString))
                {

                    return MySqlSchemeManager.GetTableForeign_Keys(this._connString);
                }
                Hashtable HashForeignKeys = new Hashtable();
                DataTable dt = null;

                // When this is reached from GetTablesAndViews, the table list is already cached,
                // so this call returns from the cache instead of recursing again.
                IList<string> tablesAndViews = this.GetTablesAndViews();

                string sql = null;
                foreach (string tabName in tablesAndViews)
                {
                    // Runs one query per table; the position_in_unique_constraint filter keeps
                    // only rows of referencing constraints at position 1, so a multi-column
                    // foreign key contributes just its first column pair.
                    sql = @"select table_name,column_name,referenced_table_name,referenced_column_name from information_schema.key_column_usage 
                                    where table_name=@tableName
                                    and table_schema=@tableSchema
                                    and position_in_unique_constraint=1";

                    IList<DbParameter> fkParams = new List<DbParameter>();
                    fkParams.Add(new MySqlParameter("@tableName", tabName));
                    // The schema name is the Database value of the connection string, so keys are
                    // read only from the database the connection points at.
                    fkParams.Add(new MySqlParameter("@tableSchema", new MySqlConnectionStringBuilder(this._connString).Database));
                    dt = GetDataTable(sql, fkParams);
                    if (null != dt && dt.Rows.Count > 0)
                    {
                        int iCount = dt.Rows.Count;

                        List<ForeignKey> fks = null;
                        ForeignKey fk = null;
                        for (int i = 0; i < iCount; i++)
                        {
                            // Tables with no foreign-key rows get no entry at all, which is why
                            // GetForeignKeys(string) can return null.
                            if (HashForeignKeys.ContainsKey(tabName))
                            {
                                fks = (List<ForeignKey>)HashForeignKeys[tabName];
                            }
                            else
                            {
                                fks = new List<ForeignKey>();
                                HashForeignKeys.Add(tabName, fks);
                            }
                            fk = new ForeignKey();
                            // Column and parent names are trimmed and lowercased, while TableName
                            // keeps the casing returned by "show tables".
                            fk.FieldName = dt.Rows[i]["column_name"].ToString().ToLower().Trim();
                            fk.TableName = tabName;
                            fk.ParentFieldName = dt.Rows[i]["referenced_column_name"].ToString().ToLower().Trim();
                            fk.ParentTableName = dt.Rows[i]["referenced_table_name"].ToString().ToLower().Trim();
                            fks.Add(fk);
                        }
                    }
                }
                
                // The result is cached even when empty, so a schema with no foreign keys is not
                // queried again until ReloadDbSchema clears it.
                MySqlSchemeManager.AddTableForeign_Keys(this._connString, HashForeignKeys);

                return HashForeignKeys;
            }
        }


        /// <summary>
        /// The lookup uses tableName exactly as passed, with no trimming or lowercasing, so it must
        /// match the name as "show tables" returned it; unknown tables give null, not an empty
        /// list. The returned list is the cached instance.
        /// </summary>
        public IList<ForeignKey> GetForeignKeys(string tableName)
        {
            Hashtable foreigns = this.GetForeignKeys();
            IList<ForeignKey> fks = null;
            if (foreigns.ContainsKey(tableName))
            {
                fks = (List<ForeignKey>)foreigns[tableName];
            }
            else
            {
                fks = null;
            }
            return fks;
        }

        private string GetColumnsSql()
        {
            // Reads every column of every table in the schema in a single query; GetColumnsIntenal
            // groups the rows by table.
            string sql = @"select table_name,column_name,data_type,character_maximum_length,is_nullable,extra,column_key,column_default,column_comment
                                from information_schema.columns
                                where  table_schema = @tableSchema";
            return sql;
        }


        /// <summary>
        /// Returns a Hashtable from lowercased table name to a List&lt;CommonUtil.Field&gt;; an
        /// empty result leaves the table empty rather than null.
        /// </summary>
        private Hashtable GetColumnsIntenal()
        {
            Hashtable HashColumns = new Hashtable();
            string sql = this.GetColumnsSql();

            IList<DbParameter> schemaParams = new List<DbParameter>();
            schemaParams.Add(new MySqlParameter("@tableSchema", new MySqlConnectionStringBuilder(this._connString).Database));
            DataTable dt = GetDataTable(sql, schemaParams);

            if (null == dt || dt.Rows.Count <= 0)
            {
                return HashColumns;
            }

            string tableName = null;

            IList<CommonUtil.Field> fields = null;

            foreach (DataRow dr in dt.Rows)
            {
                // Table keys are trimmed and lowercased here, which is why GetFields and GetField
                // lowercase their input before looking up.
                tableName = dr["table_name"].ToString().Trim().ToLower();
                if (HashColumns.ContainsKey(tableName))
                {
                    fields = (List<CommonUtil.Field>)HashColumns[tableName];
                }
                else
                {
                    fields = new List<CommonUtil.Field>();
                    HashColumns.Add(tableName, fields);
                }
                CommonUtil.Field fd = new CommonUtil.Field();


                // "auto_increment" in the extra column marks identity-style columns; any other
                // extra text leaves AutoIncrease false.
                if (null != dr["extra"] && dr["extra"].ToString() == "auto_increment")
                {
                    fd.AutoIncrease = true;
                }
                else
                {
                    fd.AutoIncrease = false;
                }


                fd.FieldName = dr["column_name"].ToString().ToLower().Trim();
                fd.FieldType = GetDataType(dr["data_type"].ToString());
                fd.FieldTypeString = dr["data_type"].ToString();

                //判断是否设置了默认值
                fd.DefaultValue = GetDefaultValue(dr["column_default"]);

                // HasDefault follows from GetDefaultValue, which maps NULL column_default to null,
                // so a column without a default has HasDefault false.
                if (null == fd.DefaultValue)
                {
                    fd.HasDefault = false;
                }
                else
                {
                    fd.HasDefault = true;
                }


                // Every column of a composite primary key reports "PRI", so each of them gets
                // IsKey; GetPrimaryKeys relies on this flag.
                if (null != dr["column_key"] && dr["column_key"].ToString() == "PRI")
                {
                    fd.IsKey = true;
                }
                else
                {
                    fd.IsKey = false;
                }



                if (null != dr["is_nullable"] && dr["is_nullable"].ToString() == "YES")
                {
                    fd.Is_Nullable = true;
                }
                else
                {
                    fd.Is_Nullable = false;
                }
                fd.FieldDesc = DataConvert.ToString(dr["column_comment"]);
                fields.Add(fd);
            }
            return HashColumns;
        }

        /// <summary>
        /// Turns a column_default value into a usable default: DBNull and null become null, wrapped
        /// forms are unwrapped, and anything else is returned as its text.
        /// </summary>
        private object GetDefaultValue(object defaultVal)
        {
            if (null == defaultVal || defaultVal.Equals(DBNull.Value))
            {
                return null;
            }
            string temp = defaultVal.ToString();


            // Example: "((0))" has length 5, so Substring(2, 1) yields "0".
            if (temp.StartsWith("((") && temp.EndsWith("))"))
            {
                return temp.Substring(2, temp.Length - 4);
            }

            // Example: "(N'abc')" has length 8, so Substring(3, 3) yields "abc".
            if (temp.StartsWith("(N'") && temp.EndsWith("')"))
            {
                return temp.Substring(3, temp.Length - 5);
            }

            // The time is taken when the schema is loaded, and the Field is then cached, so the
            // same value is served until ReloadDbSchema.
            if (temp == "CURRENT_TIMESTAMP")
            {
                return DateTime.Now;
            }

            return temp;
        }

        /// <summary>
        /// Maps the information_schema data_type name to a DbType; any name not listed, such as
        /// "varchar" or "text", falls to DbType.String.
        /// </summary>
        private DbType GetDataType(string dataType)
        {
            switch (dataType)
            {
                case "bigint":
                    return DbType.Int64;
                case "binary":
                case "blob":
                case "mediumblob":
                case "longblob":
                    return DbType.Binary;
                case "bit":
                    return DbType.Boolean;
                case "datetime":
                    return DbType.DateTime;
                case "decimal":
                    return DbType.Decimal;
                case "float":
                    return DbType.Single;
                case "image":
                    return DbType.Binary;
                case "int":
                    return DbType.Int32;
                case "money":
                    return DbType.Decimal;
                case "numeric":
                    return DbType.Decimal;
                case "real":
                    return DbType.Double;
                case "smalldatetime":
                    return DbType.DateTime;
                case "smallint":
                    return DbType.Int16;
                case "smallmoney":
                    return DbType.Decimal;
                case "sql_variant":
                    return DbType.Object;
                case "timestamp":
                    return DbType.DateTime;
                case "tinyint":
                    return DbType.Byte;
                case "varbinary":
                    return DbType.Binary;
                // Example: "tinyint" gives DbType.Byte, "double" is not listed and gives
                // DbType.String.
                default:
                    return DbType.String;
            }
        }

        /// <summary>
        /// Loads all columns once per connection string and stores them in MySqlSchemeManager;
        /// GetFields, GetField and GetPrimaryKeys all read through here.
        /// </summary>
        private Hashtable GetColumns()
        {
            if (MySqlSchemeManager.ContainsTableColumns(this._connString))
            {

                return MySqlSchemeManager.GetTableColumns(this._connString);
            }
            Hashtable HashColumns = this.GetColumnsIntenal();

            MySqlSchemeManager.AddTableColumns(this._connString, HashColumns);

            return HashColumns;
        }


        /// <summary>
        /// Returns copies made with Clone, so callers can change the fields without altering the
        /// cached schema; null or blank names and unknown tables give null.
        /// </summary>
        public IList<CommonUtil.Field> GetFields(string tableName)
        {
            if (null == tableName || tableName.Trim().Length <= 0)
            {
                return null;
            }
            Hashtable HashColumns = this.GetColumns();
            tableName = tableName.Trim().ToLower();
            if (!HashColumns.ContainsKey(tableName))
            {
                return null;
            }
            // A new list is built each call, so adding or removing items also leaves the cached
            // list untouched.
            IList<CommonUtil.Field> clones = new List<CommonUtil.Field>();

            IList<CommonUtil.Field> tFields = (List<CommonUtil.Field>)HashColumns[tableName];
            foreach (CommonUtil.Field fd in tFields)
            {
                clones.Add(fd.Clone());
            }
            return clones;
        }


        /// <summary>
        /// Matches the column by trimmed, lowercased name against the lowercased cached FieldName
        /// and returns a clone of the first match, or null when the table or column is missing.
        /// </summary>
        public CommonUtil.Field GetField(string tableName, string columnName)
        {
            if (null == tableName || tableName.Trim().Length <= 0 || null == columnName || columnName.Trim().Length <= 0)
            {
                return null;
            }
            Hashtable HashColumns = this.GetColumns();
            tableName = tableName.Trim().ToLower();
            if (!HashColumns.ContainsKey(tableName))
            {
                return null;
            }
            columnName = columnName.ToLower().Trim();

            IList<CommonUtil.Field> tFields = (List<CommonUtil.Field>)HashColumns[tableName];

            foreach (CommonUtil.Field fd in tFields)
            {
                if (fd.FieldName == columnName)
                {
                    return fd.Clone();
                }
            }
            return null;
        }


        /// <summary>
        /// Reads the cached table list, loading the whole schema through GetTablesAndViews if
        /// needed; if the cache is still empty afterwards, an empty list is returned.
        /// </summary>
        private IList<string> GetTables()
        {
            if (MySqlSchemeManager.ContainsTables(this._connString))
            {

                return MySqlSchemeManager.GetTables(this._connString);
            }

            lock (_lockObj)
            {
                if (MySqlSchemeManager.ContainsTables(this._connString))
                {

                    return MySqlSchemeManager.GetTables(this._connString);
                }

                // The return value is ignored; the call only fills the cache that is read just
                // below.
                this.GetTablesAndViews();

                if (MySqlSchemeManager.ContainsTables(this._connString))
                {

                    return MySqlSchemeManager.GetTables(this._connString);
                }
                return new List<string>();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetTables; GetTablesAndViews always stores an empty view
        /// list, so this returns an empty list once the schema is loaded.
        /// </summary>
        private IList<string> GetViews()
        {
            if (MySqlSchemeManager.ContainsViews(this._connString))
            {

                return MySqlSchemeManager.GetViews(this._connString);
            }
            lock (_lockObj)
            {
                if (MySqlSchemeManager.ContainsViews(this._connString))
                {

                    return MySqlSchemeManager.GetViews(this._connString);
                }
                this.GetTablesAndViews();
                if (MySqlSchemeManager.ContainsViews(this._connString))
                {

                    return MySqlSchemeManager.GetViews(this._connString);
                }
                return new List<string>();
            }
        }

        /// <summary>
        /// Matches names case-insensitively after trimming, e.g. " Orders " finds "orders"; null or
        /// blank input gives false without touching the database.
        /// </summary>
        public bool IfExistTable(string tableName)
        {
            if (null == tableName || tableName.Trim().Length <= 0)
            {
                return false;
            }

            IList<string> lstTables = this.GetTables();
            foreach (string table in lstTables)
            {
                if (table.ToLower().Trim() == tableName.ToLower().Trim())
                {
                    return true;
                }
            }

            return false;
        }

        public bool IfExistView(string viewName)
        {
            if (null == viewName || viewName.Trim().Length <= 0)
            {
                return false;
            }

            IList<string> lstViews = this.GetViews();
            foreach (string view in lstViews)
            {
                if (view.ToLower().Trim() == viewName.ToLower().Trim())
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Concatenates the cached tables and then the cached views into a new list; a missing
        /// cache entry is treated as empty instead of causing a load.
        /// </summary>
        private IList<string> GetTablesAndViewsFromCache()
        {
            IList<string> tablesAndViews = new List<string>();

            IList<string> tables = new List<string>();
            IList<string> Views = new List<string>();

            if (MySqlSchemeManager.ContainsTables(this._connString))
            {

                tables = MySqlSchemeManager.GetTables(this._connString);
            }
            if (MySqlSchemeManager.ContainsViews(this._connString))
            {

                Views = MySqlSchemeManager.GetViews(this._connString);
            }
            if (null != tables && tables.Count > 0)
            {
                for (int i = 0; i < tables.Count; i++)
                {
                    tablesAndViews.Add(tables[i]);
                }
            }

            if (null != Views && Views.Count > 0)
            {
                for (int i = 0; i < Views.Count; i++)
                {
                    tablesAndViews.Add(Views[i]);
                }
            }
            return tablesAndViews;
        }
        /// <summary>
        /// Loads the table list with "show tables" and, on first use, also fills the columns and
        /// foreign-key caches, so one call warms the schema cache for this connection string.
        /// </summary>
        private IList<string> GetTablesAndViews()
        {
            // Either cache entry counts as loaded, since the tables and views entries are written
            // together just below.
            if (MySqlSchemeManager.ContainsTables(this._connString) || MySqlSchemeManager.ContainsViews(this._connString))
            {
                return this.GetTablesAndViewsFromCache();
            }
            lock (_lockObj)
            {
                if (MySqlSchemeManager.ContainsTables(this._connString) || MySqlSchemeManager.ContainsViews(this._connString))
                {
                    return this.GetTablesAndViewsFromCache();
                }
                // The first column of each row holds the table name, read by index because the
                // column name depends on the database name.
                string sql = "show tables";

                DataTable dt = this.GetDataTable(sql);

                List<string> tables = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    tables.Add(dr[0].ToString());
                }

                // The views list is stored empty, so every name from "show tables" is treated as a
                // table by IfExistTable and GetTables.
                List<string> views = new List<string>();

                MySqlSchemeManager.AddTables(this._connString, tables);
                MySqlSchemeManager.AddViews(this._connString, views);

                // The tables must already be cached at this point: GetForeignKeys calls
                // GetTablesAndViews, and without the cache entry that call would reload instead of
                // returning.
                this.GetColumns();
                this.GetForeignKeys();

                return this.GetTablesAndViewsFromCache();
            }
        }

        /// <summary>
        /// Clears the cached schema first and then reloads it, so the next lookups see tables and
        /// columns added since the first load.
        /// </summary>
        public void ReloadDbSchema()
        {
            MySqlSchemeManager.ClearDbSchema(this._connString);
            this.GetTablesAndViews();
        }

        /// <summary>
        /// Returns the lowercased names of the columns flagged IsKey for a table or view, caching
        /// the list per table; unknown or blank names give an empty list.
        /// </summary>
        public IList<string> GetPrimaryKeys(string tableName)
        {
            IList<string> primaryKeys = new List<string>();
            if (null == tableName || tableName.Trim().Length <= 0)
            {
                return primaryKeys;
            }
            tableName = tableName.Trim().ToLower();
            if (!this.IfExistTable(tableName) && !this.IfExistView(tableName))
            {
                return primaryKeys;
            }
            Hashtable primarykeyTables = null;
            // The per-table primary-key map is stored in SqlCeSchemeManager under this connection
            // string, and the first caller creates and registers an empty map.
            if (SqlCeSchemeManager.ContainsTablePrimaryKeys(_connString))
            {
                primarykeyTables = SqlCeSchemeManager.GetTablePrimaryKeys(_connString);
            }
            else
            {
                primarykeyTables = new Hashtable();
                SqlCeSchemeManager.AddTablePrimaryKeys(_connString, primarykeyTables);
            }
            // A table found here returns the cached list itself, not a copy, so changes made by a
            // caller are seen by later callers.
            if (primarykeyTables.ContainsKey(tableName))
            {
                primaryKeys = (List<string>)(primarykeyTables[tableName]);
                return primaryKeys;
            }
            // Locks the shared map itself, so building keys for one connection string does not
            // block the static _lockObj.
            lock (primarykeyTables)
            {
                if (!primarykeyTables.ContainsKey(tableName))
                {
                    Hashtable allColumns = GetColumns();

                    // The earlier existence check makes a columns entry expected here; the key
                    // name must be the lowercased form used by GetColumnsIntenal.
                    IList<Field> fields = (List<Field>)allColumns[tableName];

                    foreach (Field fd in fields)
                    {
                        if (fd.IsKey)
                        {
                            primaryKeys.Add(fd.FieldName);
                        }
                    }

                    primarykeyTables.Add(tableName, primaryKeys);
                }
                else
                {
                    primaryKeys = (List<string>)(primarykeyTables[tableName]);
                }
            }
            return primaryKeys;
        }

        /// <summary>
        /// Set true on construction and on a new connection, and false when a connection is closed
        /// or a transaction ends; the setter lets callers override it.
        /// </summary>
        public bool IsBusying
        {
            set { this._isBusying = value; }
            get { return this._isBusying; }
        }

        public int ExecuteNonQuery(string sql)
        {
            return this.ExecuteNonQuery(sql, CommandType.Text);
        }
        public int ExecuteNonQuery(string sql, CommandType cmdType)
        {
            return this.ExecuteNonQuery(sql, cmdType, null);
        }

        public int ExecuteNonQuery(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteNonQuery(sql, CommandType.Text, listParameter);
        }

        //执行SQL语句,返回受影响的条数 此方法也常用于执行带事物的方法
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            return this.ExecuteNonQuery(sql, cmdType, listParameter, Defaut_TimeOut);
        }

        //执行SQL语句,返回受影响的条数 此方法也常用于执行带事物的方法
        public int ExecuteNonQuery(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            int nRes = 0;
            try
            {
                using (MySqlCommand oleCmd = new MySqlCommand())
                {
                    // Outside a transaction the connection is opened here and closed in finally;
                    // inside one, the open connection from BeginTransaction is used and left open.
                    if (!this._useTrans)
                    {
                        this.OpenConnection();
                        oleCmd.Connection = this._oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = this._oleConn;
                        oleCmd.Transaction = this._oleTrans;
                    }
                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    oleCmd.CommandTimeout = timeOut;
                    // Parameters are copied onto the command rather than added directly, so the
                    // caller's DbParameter objects can be reused across calls.
                    this.PrepareParameters(oleCmd, listParameter);
                    nRes = oleCmd.ExecuteNonQuery();
                    // Runs after execution so that output and return-value parameters carry the
                    // values the server set.
                    this.OperateParameters(oleCmd, listParameter);
                }
            }
            catch (SqlException sqlEx)
            {
                this.WriteLog(sqlEx);
                throw sqlEx;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex);
                throw ex;
            }
            finally
            {
                // Closing only outside a transaction keeps the shared connection alive until
                // Commit or Rollback.
                if (!this._useTrans)
                {
                    this.CloseConnection();
                }
            }
            return nRes;
        }

        //执行SQL语句,返回首行首列值
        public object ExecuteScalar(string sql)
        {
            return this.ExecuteScalar(sql, CommandType.Text);
        }
        public object ExecuteScalar(string sql, CommandType cmdType)
        {
            return this.ExecuteScalar(sql, cmdType, null);
        }

        public object ExecuteScalar(string sql, IList<DbParameter> listParameter)
        {
            return this.ExecuteScalar(sql, CommandType.Text, listParameter);
        }
        /// <summary>
        /// Returns the first column of the first row, following the same connection, transaction
        /// and parameter steps as ExecuteNonQuery; each exception is logged and then rethrown.
        /// </summary>
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter, int timeOut)
        {
            object obj = null;

            try
            {
                using (MySqlCommand oleCmd = new MySqlCommand())
                {
                    if (!this._useTrans)
                    {
                        this.OpenConnection();
                        oleCmd.Connection = this._oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = this._oleConn;
                        oleCmd.Transaction = this._oleTrans;
                    }
                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    oleCmd.CommandTimeout = timeOut;
                    this.PrepareParameters(oleCmd, listParameter);
                    obj = oleCmd.ExecuteScalar();
                    this.OperateParameters(oleCmd, listParameter);
                }
            }
            catch (InvalidOperationException iox)
            {
                this.WriteLog(iox);
                throw iox;
            }
            catch (NullReferenceException nox)
            {
                this.WriteLog(nox);
                throw nox;
            }
            catch (SqlException sqlEx)
            {
                this.WriteLog(sqlEx);
                throw sqlEx;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (!this._useTrans)
                {
                    this.CloseConnection();
                }
            }
            return obj;
        }
        public object ExecuteScalar(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            return this.ExecuteScalar(sql, cmdType, listParameter, Defaut_TimeOut);
        }
        public DataTable GetDataTable(string sql)
        {
            return this.GetDataTable(sql, CommandType.Text);
        }
        public DataTable GetDataTable(string sql, CommandType cmdType)
        {
            return this.GetDataTable(sql, cmdType, null);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter);
        }


        /// <summary>
        /// Fills and returns a new DataTable through MySqlDataAdapter using the same connection
        /// rules as the other execute methods; this overload sets no CommandTimeout, so the
        /// command's own default applies.
        /// </summary>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter)
        {
            DataTable dt = new DataTable();
            try
            {
                using (MySqlCommand oleCmd = new MySqlCommand())
                {
                    if (!this._useTrans)
                    {
                        this.OpenConnection();
                        oleCmd.Connection = this._oleConn;
                    }
                    else
                    {
                        oleCmd.Connection = this._oleConn;
                        oleCmd.Transaction = this._oleTrans;
                    }
                    oleCmd.CommandText = sql;
                    oleCmd.CommandType = cmdType;
                    this.PrepareParameters(oleCmd, listParameter);
                    // The adapter only borrows oleCmd as its select command; the outer using still
                    // disposes the command.
                    using (MySqlDataAdapter dataAdapter = new MySqlDataAdapter())
                    {
                        dataAdapter.SelectCommand = oleCmd;
                        dataAdapter.Fill(dt);
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                this.WriteLog(sqlEx);
                throw sqlEx;
            }
            catch (Exception ex)
            {
                this.WriteLog(ex);
                throw ex;
            }
            finally
            {
                if (!this._useTrans)
                {
                    this.CloseConnection();
                }
            }
            return dt;
        }


        public DataTable GetDataTable(string sql, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, pageIndex, pageSize);
        }

        public DataTable GetDataTable(string sql, CommandType cmdType, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, cmdType, null, pageIndex, pageSize);
        }

        public DataTable GetDataTable(string sql, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize);
        }

        //pageIndex 从1起始
        //pageSize 分页页大小
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize)
        {
            return this.GetDataTable(sql, CommandType.Text, listParameter, pageIndex, pageSize, Defaut_TimeOut);
        }

        /// <summary>
        /// Pages by appending a MySQL limit clause to the given SQL, so the SQL must not already
        /// end in its own limit; pageIndex starts at 1.
        /// </summary>
        public DataTable GetDataTable(string sql, CommandType cmdType, IList<DbParameter> listParameter, long pageIndex, long pageSize, int timeOut)
        {
            DataTable dt = new DataTable();
            // Example: pageIndex 3 and pageSize 20 append " limit 40,20", skipping 40 rows and
            // returning up to 20.
            sql =sql + " limit "+pageSize*(pageIndex - 1)+","+pageSize;           
            return GetDataTable(sql, cmdType, listParameter);
        }

        //写入参数
        private void OperateParameters(MySqlCommand oleCmd, IList<DbParameter> listParameter)
        {
            // A null list means the command had no parameters, so there is nothing to copy back.
            if (null == listParameter)
            {
                return;
            }
            foreach (DbParameter param in listParameter)
            {
                // Looks the value up by ParameterName on the command, which PrepareParameters
                // filled with the same names.
                if (param.Direction != ParameterDirection.Input)
                {
                    param.Value=oleCmd.Parameters[param.ParameterName].Value;
                }
                
            }
        }


        //执行参数填充
        private void PrepareParameters(MySqlCommand oleCmd, IList<DbParameter> listParameter)
        {
            // A null list is the common case of a command without parameters.
            if (null == oleCmd || null == listParameter)
            {
                return;
            }

            MySqlParameter oleParam = null;

            foreach (DbParameter iParam in listParameter)
            {
                // Each caller parameter becomes a new MySqlParameter carrying its name, direction,
                // DbType and converted value.
                oleParam = new MySqlParameter();
                oleParam.DbType = iParam.DbType;
                oleParam.Direction = iParam.Direction;
                oleParam.IsNullable = true; // 所有字段都可以为空
                // Overrides the type set from DbType a line earlier, using DbTypeConverter with
                // DbType and SourceColumn.
                oleParam.MySqlDbType = DbTypeConverter.GetMySqlDbParameterType(iParam.DbType, iParam.SourceColumn);
                oleParam.ParameterName = iParam.ParameterName;
                oleParam.Value = this.OperateParamValue(iParam.Value);
                oleCmd.Parameters.Add(oleParam);
            }
        }

        /// <summary>
        /// Converts a parameter value for MySQL: null becomes DBNull.Value, DateTime becomes
        /// formatted text, and other values pass through unchanged.
        /// </summary>
        private object OperateParamValue(object paramValue)
        {
            if (null == paramValue)
            {
                return DBNull.Value;
            }
            if (paramValue.GetType().Equals(typeof(DateTime)))
            {
                DateTime tempTime = (DateTime)paramValue;

                // Dates earlier than 1753-01-01 are replaced with 1900-01-01, so DateTime.MinValue
                // is sent as "1900-01-01 00:00:00".
                if (tempTime < (new DateTime(1753, 01, 01)))
                {
                    tempTime = new DateTime(1900, 01, 01);
                }
                // The format keeps whole seconds only, so milliseconds are dropped; 12:30:45.678
                // is sent as "... 12:30:45".
                return tempTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return paramValue;
        }

        //写入首错日志
        private void WriteLog(Exception ex)
        {
            // Logging failures are swallowed so that the caller still receives the original
            // exception that the execute method rethrows.
            try
            {
                Log.WriteLog("执行sql语句出错", ex);
            }
            catch
            {
            }
        }


        /// <summary>
        /// 开启事物
        /// </summary>
        public void BeginTransaction()
        {
            // The parameterless overload always uses ReadUncommitted isolation.
            this.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// 开启事物
        /// </summary>
        public void BeginTransaction(IsolationLevel level)
        {
            // Only the outermost call opens a real transaction; each nested call raises _beginNum,
            // e.g. three begins leave _beginNum at 2 with one MySqlTransaction.
            try
            {
                this.OpenConnection();
                if (!_useTrans)
                {
                    this._oleTrans = this._oleConn.BeginTransaction(level);
                    this._useTrans = true;
                    this._innerRollback = false;
                }
                else
                {
                    this._beginNum++;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 提交事物
        /// </summary>
        public void Commit()
        {
            try
            {
                // The real commit happens only when no nested begins remain and a transaction
                // exists; a Commit with _beginNum above 0 only decrements the counter in finally.
                if (this._beginNum == 0 && this._oleConn != null && this._oleTrans != null)
                {
                    // Example: Begin, Begin, Rollback (inner, sets the flag), Commit: the outer
                    // Commit rolls back and throws, and finally still releases the connection.
                    if (this._innerRollback)
                    {
                        this._oleTrans.Rollback();
                        throw new Exception("内层事务已回滚，整个事务已回滚");
                    }
                    this._oleTrans.Commit();
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // Cleanup runs whether the commit succeeded or threw; resetting _useTrans makes
                // later commands go back to opening their own connections.
                if (this._beginNum == 0)
                {
                    if (this._oleConn != null)
                    {
                        this._useTrans = false;
                        this._isBusying = false;
                        if (this._oleTrans != null)
                        {
                            this._oleTrans.Dispose();
                        }
                        this._oleTrans = null;
                        this._oleConn.Dispose();
                        this._oleConn = null;
                    }
                }
                else
                {
                    this._beginNum--;
                }
            }
        }

        /// <summary>
        /// At the outermost level this rolls back and releases the transaction and connection; at a
        /// nested level it only decrements _beginNum and marks the rollback for the outer Commit.
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (this._beginNum == 0 && this._oleConn != null && this._oleTrans != null)
                {
                    this._oleTrans.Rollback();
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (this._beginNum == 0)
                {
                    if (this._oleConn != null)
                    {
                        this._useTrans = false;
                        this._isBusying = false;
                        if (this._oleTrans != null)
                        {
                            this._oleTrans.Dispose();
                        }
                        this._oleTrans = null;
                        this._oleConn.Dispose();
                        this._oleConn = null;
                    }
                }
                else
                {
                    this._beginNum--;
                    // The flag makes the whole transaction fail at the outermost Commit, even if
                    // the caller goes on to commit the inner levels.
                    this._innerRollback = true;
                }
            }
        }


        /// <summary>
        /// Returns the cached table list as is, loading the schema on first use.
        /// </summary>
        public IList<string> GetDBTables()
        {
            return this.GetTables();
        }

        /// <summary>
        /// Wraps a select query in an EXISTS test and reports whether it matched; empty SQL or SQL
        /// that doesn't start with "select" throws.
        /// </summary>
        public bool ExistsRecord(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }

            sql = sql.Trim();

            // The check is on the trimmed text, so "  SELECT ..." is accepted, while a query
            // starting with a comment or "with" is rejected.
            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // Example: "select id from t where x=@x" becomes "select 1 AS a where
                // exists(select id from t where x=@x)"; any scalar that doesn't convert to 1 gives
                // false.
                sql = "select 1 AS a where exists(" + sql + ")";

                int temp = DataConvert.ToInt(this.ExecuteScalar(sql, listParameter));
                if (temp == 1)
                {
                    return true;
                }
                return false;
            }

            throw new Exception("必须为查询语句");
        }

        /// <summary>
        /// Counts the rows a select query returns by wrapping it as a derived table; the same empty
        /// and non-select rules as ExistsRecord apply.
        /// </summary>
        public int GetCount(string sql, IList<DbParameter> listParameter)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("sql语句不能为空");
            }

            sql = sql.Trim();

            if (sql.IndexOf("select", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                // Example: "select id from t" becomes "select count(*)  AS a from (select id from
                // t)T", and the count is converted with DataConvert.ToInt.
                sql = "select count(*)  AS a from (" + sql + ")T";

                return DataConvert.ToInt(this.ExecuteScalar(sql, listParameter));
            }

            throw new Exception("必须为查询语句");
        }

        /// <summary>
        /// Static, so every instance shares one lock, and schema loading is serialised across all
        /// connection strings.
        /// </summary>
        static object _lockObj = new object();

    }
}
