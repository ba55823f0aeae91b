// Stands in for System.Data.SqlServerCe (SQL Server Compact): the members the program calls, handing on to
// Mono.Data.Sqlite. The file that "Data Source=" names holds the data; SQL passes through except the two
// SQL Server Compact forms the program uses (IDENTITY column, identity reset).
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        readonly string connectionString;

        public SqlCeConnection(string connectionString) { this.connectionString = connectionString; }

        public void Open()
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string path = b["Data Source"].ToString();
            if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                path = Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory,
                    path.Substring(15).TrimStart('\\', '/'));
            // SQL Server Compact does not create a missing database file on Open.
            Inner.ConnectionString = new DbConnectionStringBuilder { { "Data Source", path.Replace('\\', Path.DirectorySeparatorChar) }, { "FailIfMissing", "True" } }.ConnectionString;
            Inner.Open();
        }

        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Inner.BeginTransaction()); }
        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
    }

    public class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;
        internal SqlCeTransaction(SqliteTransaction inner) { Inner = inner; }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeCommand : IDisposable
    {
        /// <summary>
        /// SQLite gives AUTOINCREMENT only to an "INTEGER PRIMARY KEY" column, so "bigint
        /// IDENTITY(1,1)" is rewritten to that and any named PRIMARY KEY constraint is removed,
        /// because a table cannot have two primary keys. Other seeds or increments pass through
        /// unchanged.
        /// </summary>
        static readonly Regex Identity = new Regex(@"\bbigint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex NamedKey = new Regex(@",\s*CONSTRAINT\s+\w+\s+PRIMARY\s+KEY\s*\([^)]*\)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only the table name is captured. The column name is matched but not used, since the
        /// sequence row is kept per table.
        /// </summary>
        static readonly Regex Reseed = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+\w+\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*;?\s*$", RegexOptions.IgnoreCase);
        readonly SqliteCommand inner = new SqliteCommand();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new SqlCeParameterCollection(inner.Parameters);
        }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeTransaction Transaction { get; set; }
        public SqlCeParameterCollection Parameters { get; private set; }

        internal SqliteCommand Prepare()
        {
            SqliteTransaction tr = Transaction == null ? null : Transaction.Inner;
            Match m = Reseed.Match(CommandText);
            if (m.Success)
            {
                // Next identity 1 again: SQLite keeps the last AUTOINCREMENT value in sqlite_sequence.
                var c = new SqliteCommand("DELETE FROM sqlite_sequence WHERE name = @name", Connection.Inner, tr);
                c.Parameters.AddWithValue("@name", m.Groups[1].Value);
                return c;
            }
            inner.Connection = Connection.Inner;
            inner.Transaction = tr;
            inner.CommandText = Identity.IsMatch(CommandText)
                ? NamedKey.Replace(Identity.Replace(CommandText, "INTEGER PRIMARY KEY AUTOINCREMENT"), "")
                : CommandText;
            return inner;
        }

        public int ExecuteNonQuery() { return Prepare().ExecuteNonQuery(); }
        public object ExecuteScalar() { return Prepare().ExecuteScalar(); }
        public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Prepare().ExecuteReader()); }
        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection inner;
        internal SqlCeParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        public DbParameter AddWithValue(string parameterName, object value) { return inner.AddWithValue(parameterName, value); }
        public DbParameter Add(string parameterName, SqlDbType type)
        {
            return inner.Add(parameterName, new SqlClient.SqlParameter(parameterName, type).DbType);
        }
        public void Clear() { inner.Clear(); }
    }

    public class SqlCeDataReader : IDisposable
    {
        readonly SqliteDataReader inner;
        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }
        /// <summary>
        /// The reader here offers only Read, GetString, Close and Dispose, far fewer members than
        /// SqlCeDataReader.
        /// </summary>
        public bool Read() { return inner.Read(); }
        public string GetString(int i) { return inner.GetString(i); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, connection);
        }

        public SqlCeCommand SelectCommand { get; private set; }
        public int Fill(DataSet dataSet) { return new SqliteDataAdapter(SelectCommand.Prepare()).Fill(dataSet); }
        public void Dispose() { SelectCommand.Dispose(); }
    }
}
