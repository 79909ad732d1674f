// Stand-in for SQL Server Compact over SQLite (Mono.Data.Sqlite), used only because SQL Server Compact
// isn't available on Linux/Mono; not the real System.Data.SqlServerCe.
// Command, its parameter collection and parameter.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText) { CommandText = commandText; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqlCeConnection Connection { get; set; }

        /// <summary>Ignored: SQLite transactions belong to the connection.</summary>
        public SqlCeTransaction Transaction { get; set; }

        public SqlCeParameterCollection Parameters { get { return parameters; } }

        /// <summary>Nothing to release: each call makes and disposes its own SqliteCommand.</summary>
        public void Dispose() { }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqliteCommand())
                return cmd.ExecuteNonQuery();
        }

        /// <summary>An Int64 result that fits (e.g. COUNT(*)) comes back as Int32, as CE returns it.</summary>
        public object ExecuteScalar()
        {
            object result;
            using (SqliteCommand cmd = CreateSqliteCommand())
                result = cmd.ExecuteScalar();
            if (result is long && (long)result >= int.MinValue && (long)result <= int.MaxValue)
                return (int)(long)result;
            return result;
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand cmd = CreateSqliteCommand();
            try { return new SqlCeDataReader(cmd.ExecuteReader(), cmd); }
            catch { cmd.Dispose(); throw; }
        }

        /// <summary>
        /// A fresh SQLite command for one execution: translated text, and every parameter bound by the
        /// runtime type of its current Value. Mono binds by name case-insensitively and ignores
        /// parameters the SQL does not mention.
        /// </summary>
        internal SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null)
                throw new InvalidOperationException("Connection property has not been initialized.");
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = SqlCeDialect.Translate(CommandText ?? "");
            foreach (SqlCeParameter p in parameters.Items)
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return cmd;
        }
    }

    public sealed class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        /// <summary>The declared type is not kept: binding uses the runtime type of the final Value.</summary>
        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            return Add(new SqlCeParameter(parameterName, null));
        }

        /// <summary>The app passes OleDbType values here as placeholders and sets Value later.</summary>
        public SqlCeParameter Add(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public SqlCeParameter this[string parameterName]
        {
            get
            {
                foreach (SqlCeParameter p in Items)
                    if (string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException("A parameter named '" + parameterName + "' is not in this collection.");
            }
        }

        public void Clear() { Items.Clear(); }

        private SqlCeParameter Add(SqlCeParameter p)
        {
            Items.Add(p);
            return p;
        }
    }

    public sealed class SqlCeParameter
    {
        internal SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; private set; }

        public object Value { get; set; }
    }
}
