// Stand-in for System.Data.SqlServerCe (SQL Server Compact) and ErikEJ.SqlCe (SqlCeBulkCopy), which are not served and
// do not run under Mono. Only the members that 014 and 019 call; the engine itself is not rebuilt: parameters keep their
// values, every database operation throws NotSupportedException. The program runs on MariaDB here (AppConfig DbType).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public enum DbRangeOptions { Match = 1, InclusiveStart = 4, InclusiveEnd = 16 }
    public enum DbSeekOptions { FirstEqual = 1 }
    [Flags] public enum ResultSetOptions { None = 0, Updatable = 1 }

    static class NotHere
    {
        public static Exception Error() { return new NotSupportedException("SQL Server Compact is not available on this machine"); }
    }

    public class SqlCeLockTimeoutException : Exception { }

    public class SqlCeConnection : DbConnection
    {
        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }
        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return ""; } }
        public override string ServerVersion { get { return ""; } }
        public override ConnectionState State { get { return ConnectionState.Closed; } }
        public override void ChangeDatabase(string databaseName) { throw NotHere.Error(); }
        public override void Close() { }
        public override void Open() { throw NotHere.Error(); }
        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { throw NotHere.Error(); }
        public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }
    }

    public class SqlCeTransaction : DbTransaction
    {
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Unspecified; } }
        protected override DbConnection DbConnection { get { return null; } }
        public override void Commit() { throw NotHere.Error(); }
        public override void Rollback() { throw NotHere.Error(); }
    }

    public class SqlCeParameter : DbParameter
    {
        public SqlDbType SqlDbType { get; set; }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override int Size { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class SqlCeParameterCollection : DbParameterCollection
    {
        readonly ArrayList _items = new ArrayList();
        public new SqlCeParameter this[string parameterName] { get { return (SqlCeParameter)GetParameter(parameterName); } }
        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return _items; } }
        public override int Add(object value) { return _items.Add(value); }
        public override void AddRange(Array values) { _items.AddRange(values); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains(value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { _items.CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf(value); }
        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < _items.Count; i++)
                if (((DbParameter)_items[i]).ParameterName == parameterName) return i;
            return -1;
        }
        public override void Insert(int index, object value) { _items.Insert(index, value); }
        public override void Remove(object value) { _items.Remove(value); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return (DbParameter)_items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return GetParameter(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { SetParameter(IndexOf(parameterName), value); }
    }

    public class SqlCeCommand : DbCommand
    {
        readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();
        public string IndexName { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeTransaction Transaction { get; set; }
        public new SqlCeParameterCollection Parameters { get { return _parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }
        public void SetRange(DbRangeOptions dbRangeOptions, object[] startData, object[] endData) { throw NotHere.Error(); }
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options) { throw NotHere.Error(); }
        public new SqlCeDataReader ExecuteReader() { throw NotHere.Error(); }
        public override void Cancel() { }
        public override int ExecuteNonQuery() { throw NotHere.Error(); }
        public override object ExecuteScalar() { throw NotHere.Error(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { throw NotHere.Error(); }
    }

    public class SqlCeDataReader : DbDataReader
    {
        public bool Seek(DbSeekOptions dbSeekOptions, params object[] index) { throw NotHere.Error(); }
        public override object this[int ordinal] { get { throw NotHere.Error(); } }
        public override object this[string name] { get { throw NotHere.Error(); } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return 0; } }
        public override bool HasRows { get { return false; } }
        public override bool IsClosed { get { return true; } }
        public override int RecordsAffected { get { return 0; } }
        public override bool GetBoolean(int ordinal) { throw NotHere.Error(); }
        public override byte GetByte(int ordinal) { throw NotHere.Error(); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { throw NotHere.Error(); }
        public override char GetChar(int ordinal) { throw NotHere.Error(); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { throw NotHere.Error(); }
        public override string GetDataTypeName(int ordinal) { throw NotHere.Error(); }
        public override DateTime GetDateTime(int ordinal) { throw NotHere.Error(); }
        public override decimal GetDecimal(int ordinal) { throw NotHere.Error(); }
        public override double GetDouble(int ordinal) { throw NotHere.Error(); }
        public override IEnumerator GetEnumerator() { throw NotHere.Error(); }
        public override Type GetFieldType(int ordinal) { throw NotHere.Error(); }
        public override float GetFloat(int ordinal) { throw NotHere.Error(); }
        public override Guid GetGuid(int ordinal) { throw NotHere.Error(); }
        public override short GetInt16(int ordinal) { throw NotHere.Error(); }
        public override int GetInt32(int ordinal) { throw NotHere.Error(); }
        public override long GetInt64(int ordinal) { throw NotHere.Error(); }
        public override string GetName(int ordinal) { throw NotHere.Error(); }
        public override int GetOrdinal(string name) { throw NotHere.Error(); }
        public override string GetString(int ordinal) { throw NotHere.Error(); }
        public override object GetValue(int ordinal) { throw NotHere.Error(); }
        public override int GetValues(object[] values) { throw NotHere.Error(); }
        public override bool IsDBNull(int ordinal) { throw NotHere.Error(); }
        public override bool NextResult() { return false; }
        public override bool Read() { throw NotHere.Error(); }
    }

    public class SqlCeUpdatableRecord
    {
        public object this[string name] { get { throw NotHere.Error(); } set { throw NotHere.Error(); } }
    }

    public class SqlCeResultSet : SqlCeDataReader
    {
        public SqlCeUpdatableRecord CreateRecord() { throw NotHere.Error(); }
        public void Insert(SqlCeUpdatableRecord record) { throw NotHere.Error(); }
        public void Update() { throw NotHere.Error(); }
        public void Delete() { throw NotHere.Error(); }
        public void SetValue(int ordinal, object value) { throw NotHere.Error(); }
    }
}

namespace ErikEJ.SqlCe
{
    [Flags] public enum SqlCeBulkCopyOptions { None = 0, KeepNulls = 1, KeepIdentity = 2 }

    public class SqlCeBulkCopy : IDisposable
    {
        public SqlCeBulkCopy(string connectionString, SqlCeBulkCopyOptions options) { }
        public string DestinationTableName { get; set; }
        public void WriteToServer(DataTable table) { throw new NotSupportedException("SQL Server Compact is not available on this machine"); }
        public void WriteToServer(System.Collections.IEnumerable list, Type entityType) { throw new NotSupportedException("SQL Server Compact is not available on this machine"); }
        public void Dispose() { }
    }
}
