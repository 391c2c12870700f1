// Part of the SQL Server stand-in (see StandInFactory.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public StandInConnection() { Inner.StateChange += (sender, e) => OnStateChange(e); }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand(null) { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }

        /// <summary>
        /// SQL Server enforces foreign keys; SQLite does so only when asked.
        /// </summary>
        public override void Open()
        {
            Inner.Open();
            using (var pragma = new SqliteCommand("PRAGMA foreign_keys = ON", Inner)) pragma.ExecuteNonQuery();
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand _inner = new SqliteCommand();
        private readonly Type[] _resultTypes;
        private StandInConnection _connection;

        public StandInCommand(Type[] resultTypes) { _resultTypes = resultTypes; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }
        public override void Cancel() { _inner.Cancel(); }
        /// <summary>
        /// Unlike SqlCommand.Prepare, this does nothing. The text is rewritten and handed to SQLite
        /// only when the command runs.
        /// </summary>
        public override void Prepare() { }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (StandInConnection)value; _inner.Connection = _connection == null ? null : _connection.Inner; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _inner.Transaction; }
            set { _inner.Transaction = (SqliteTransaction)value; }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            _inner.CommandText = Rewrite(CommandText);
            return new StandInReader(_inner.ExecuteReader(behavior), _resultTypes);
        }

        public override int ExecuteNonQuery() { _inner.CommandText = Rewrite(CommandText); return _inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { _inner.CommandText = Rewrite(CommandText); return _inner.ExecuteScalar(); }

        /// <summary>
        /// Rewrites the T-SQL of EF4's SQL Server 2008 generator into SQLite's dialect.
        /// </summary>
        internal static string Rewrite(string sql)
        {
            // Data changes: the generator writes lower-case keywords at the start of a line.
            string s = Regex.Replace(sql, @"^insert ", "insert into ", RegexOptions.Multiline);
            s = Regex.Replace(s, @"^delete ", "delete from ", RegexOptions.Multiline);
            // The second statement of an insert reads the new identity back.
            s = Regex.Replace(s, @"^select ", ";select ", RegexOptions.Multiline);
            s = s.Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            // Queries: upper-case keywords.
            s = s.Replace("COUNT_BIG(", "COUNT(");
            s = Regex.Replace(s, @"(?<![\w\]])N'", "'");
            // Example: "SELECT TOP (5) a FROM t" becomes "SELECT a FROM t LIMIT 5". In a
            // parenthesised subquery, the LIMIT goes just before that subquery's closing ')'.
            for (Match m = Regex.Match(s, @"TOP \((\d+)\) "); m.Success; m = Regex.Match(s, @"TOP \((\d+)\) "))
            {
                // TOP (n) becomes LIMIT n at the end of the same SELECT: the first unmatched ')'
                // or the end of the text.
                int depth = 0, end = m.Index + m.Length;
                for (; end < s.Length; end++)
                {
                    if (s[end] == '(') depth++;
                    else if (s[end] == ')' && depth-- == 0) break;
                }
                s = s.Substring(0, end).TrimEnd() + " LIMIT " + m.Groups[1].Value + s.Substring(end);
                s = s.Remove(m.Index, m.Length);
            }
            return s;
        }
    }

    /// <summary>
    /// Converts SQLite's values to the CLR types EF expects for each column.
    /// </summary>
    public sealed class StandInReader : DbDataReader
    {
        private readonly DbDataReader _reader;
        private readonly Type[] _types;

        public StandInReader(DbDataReader reader, Type[] expectedTypes) { _reader = reader; _types = expectedTypes; }

        private Type Expected(int i) { return _types != null && i < _types.Length ? _types[i] : null; }

        public override object GetValue(int i)
        {
            object value = _reader.GetValue(i);
            Type type = Expected(i);
            // A column with no expected type comes back as SQLite stored it, which can be a
            // different CLR type from the one SqlDataReader would give.
            return value == DBNull.Value || type == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override Type GetFieldType(int i) { return Expected(i) ?? _reader.GetFieldType(i); }
        public override bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public override byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public override char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public override DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public override double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public override float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        /// <summary>
        /// GetGuid reads SQLite's value directly and skips the conversion the other typed getters
        /// apply.
        /// </summary>
        public override Guid GetGuid(int i) { return _reader.GetGuid(i); }
        public override short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public override int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public override long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public override string GetString(int i) { return Convert.ToString(GetValue(i), CultureInfo.InvariantCulture); }
        public override long GetBytes(int i, long offset, byte[] buffer, int at, int length) { return _reader.GetBytes(i, offset, buffer, at, length); }
        public override long GetChars(int i, long offset, char[] buffer, int at, int length) { return _reader.GetChars(i, offset, buffer, at, length); }
        public override string GetDataTypeName(int i) { return _reader.GetDataTypeName(i); }
        public override string GetName(int i) { return _reader.GetName(i); }
        public override int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public override bool IsDBNull(int i) { return _reader.IsDBNull(i); }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int FieldCount { get { return _reader.FieldCount; } }
        public override int Depth { get { return _reader.Depth; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override bool Read() { return _reader.Read(); }
        public override bool NextResult() { return _reader.NextResult(); }
        public override void Close() { _reader.Close(); }
        public override DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }
}
