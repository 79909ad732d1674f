// Stand-in for SQL Server Compact over SQLite (Mono.Data.Sqlite), used only because SQL Server Compact
// isn't available on Linux/Mono; not the real System.Data.SqlServerCe.
// Fill-only data adapter: runs SelectCommand (translated) through Mono's SqliteDataAdapter.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter
    {
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
            : this(new SqlCeCommand(selectCommandText, connection)) { }

        public SqlCeCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable) { return Fill(a => a.Fill(dataSet, srcTable)); }

        public int Fill(DataSet dataSet) { return Fill(a => a.Fill(dataSet)); }

        public int Fill(DataTable dataTable) { return Fill(a => a.Fill(dataTable)); }

        private int Fill(Func<SqliteDataAdapter, int> fill)
        {
            using (SqliteCommand cmd = SelectCommand.CreateSqliteCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                return fill(adapter);
        }
    }
}
