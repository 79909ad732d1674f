// Stand-in for SQL Server Compact over SQLite (Mono.Data.Sqlite), used only because SQL Server Compact
// isn't available on Linux/Mono; not the real System.Data.SqlServerCe.
// Connection, transaction, engine (database creation) and exception.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString = "";

        internal SqliteConnection Inner { get { return inner; } }

        /// <summary>Takes the CE form (DataSource="path"; Password='pw'); SQLite gets only the path. Write-ahead
        /// logging lets a connection write while another still reads, as SQL CE does.</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                inner.ConnectionString = "Data Source=" + SqlCeDialect.DataSourcePath(connectionString) + ";Journal Mode=Wal";
            }
        }

        public ConnectionState State { get { return inner.State; } }

        public void Open()
        {
            try { inner.Open(); }
            catch (Exception ex) { throw new SqlCeException(ex.Message, ex); }
        }

        public void Close() { inner.Close(); }

        public void Dispose() { inner.Dispose(); }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(inner.BeginTransaction());
        }
    }

    /// <summary>SQLite transactions belong to the connection, so commands need not be enlisted.</summary>
    public sealed class SqlCeTransaction : IDisposable
    {
        private readonly SqliteTransaction inner;

        internal SqlCeTransaction(SqliteTransaction inner) { this.inner = inner; }

        public void Commit() { inner.Commit(); }

        public void Rollback() { inner.Rollback(); }

        public void Dispose() { inner.Dispose(); }
    }

    public sealed class SqlCeEngine
    {
        private readonly string path;

        public SqlCeEngine(string connectionString)
        {
            path = SqlCeDialect.DataSourcePath(connectionString);
        }

        /// <summary>Creates an empty database file (an empty file is an empty SQLite database).</summary>
        public void CreateDatabase()
        {
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists: " + path, null);
            try { SqliteConnection.CreateFile(path); }
            catch (Exception ex) { throw new SqlCeException(ex.Message, ex); }
        }
    }

    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }
}
