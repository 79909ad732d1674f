// Stand-in for SQL Server Compact over SQLite (Mono.Data.Sqlite), used only because SQL Server Compact
// isn't available on Linux/Mono; not the real System.Data.SqlServerCe.
// Forward-only reader over a Mono SqliteDataReader; column types follow the declared SQL types
// (bit -> Boolean, datetime -> DateTime, int -> Int32, bigint -> Int64).
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : IDisposable
    {
        private SqliteDataReader reader;
        private SqliteCommand command;

        internal SqlCeDataReader(SqliteDataReader reader, SqliteCommand command)
        {
            this.reader = reader;
            this.command = command;
        }

        private SqliteDataReader R
        {
            get
            {
                if (reader == null) throw new InvalidOperationException("The reader is closed.");
                return reader;
            }
        }

        public bool Read() { return R.Read(); }

        public object this[string name] { get { return R[name]; } }

        public int GetOrdinal(string name) { return R.GetOrdinal(name); }

        public bool IsDBNull(int ordinal) { return R.IsDBNull(ordinal); }

        public string GetString(int ordinal) { return R.GetString(ordinal); }

        public DateTime GetDateTime(int ordinal) { return R.GetDateTime(ordinal); }

        public bool GetBoolean(int ordinal) { return R.GetBoolean(ordinal); }

        public int GetInt32(int ordinal) { return R.GetInt32(ordinal); }

        public long GetInt64(int ordinal) { return R.GetInt64(ordinal); }

        /// <summary>Idempotent, and safe after Dispose.</summary>
        public void Close()
        {
            if (reader == null) return;
            try { reader.Close(); }
            finally
            {
                command.Dispose();
                reader = null;
                command = null;
            }
        }

        public void Dispose() { Close(); }
    }
}
