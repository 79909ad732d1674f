// Stand-in for SQL Server Compact over SQLite (Mono.Data.Sqlite), used only because SQL Server Compact
// isn't available on Linux/Mono; not the real System.Data.SqlServerCe.
// Rewrites the SQL Server Compact dialect the app uses into SQLite, and reads the CE connection string.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        /// <summary>The text form Mono.Data.Sqlite stores DateTime values in (ISO8601 default).</summary>
        private const string StoredDateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex DataSourceKey = new Regex(
            @"(?:^|;)\s*Data\s*Source\s*=\s*(?:""(?<p>[^""]*)""|'(?<p>[^']*)'|(?<p>[^;]*))", Opt);

        // 'Y-M-D', 'Y-M/D', 'Y-M-D H:m', 'Y-M-D H:m:s' with unpadded parts.
        private static readonly Regex DateLiteral = new Regex(
            @"'(\d{4})-(\d{1,2})[-/](\d{1,2})(?: (\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?'", Opt);

        private static readonly Regex DateAddNow = new Regex(
            @"DATEADD\s*\(\s*(\w+)\s*,\s*([+-]?\d+)\s*,\s*GETDATE\s*\(\s*\)\s*\)", Opt);

        private static readonly Regex GetDate = new Regex(@"GETDATE\s*\(\s*\)", Opt);

        private static readonly Regex DeleteWithoutFrom = new Regex(@"^(\s*)DELETE\s+(?!FROM\b)", Opt);

        private static readonly Regex Identity = new Regex(
            @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY", Opt);

        // SQL Server Compact's default collation compares text without regard to case; SQLite does
        // so for columns declared NOCASE (ASCII letters).
        private static readonly Regex TextColumn = new Regex(@"\b(?:nvarchar\s*\(\s*\d+\s*\)|ntext\b)", Opt);

        /// <summary>Path from `DataSource="path"; Password='pw'` (also accepts `Data Source`); the password is dropped.</summary>
        public static string DataSourcePath(string connectionString)
        {
            Match m = DataSourceKey.Match(connectionString ?? "");
            return m.Success ? m.Groups["p"].Value.Trim() : "";
        }

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;

            sql = DateLiteral.Replace(sql, m => string.Format(CultureInfo.InvariantCulture,
                "'{0}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}'",
                m.Groups[1].Value, Num(m.Groups[2]), Num(m.Groups[3]), Num(m.Groups[4]), Num(m.Groups[5]), Num(m.Groups[6])));

            DateTime now = DateTime.Now;
            sql = DateAddNow.Replace(sql, m =>
            {
                int n = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                switch (m.Groups[1].Value.ToLowerInvariant())
                {
                    case "d": case "dd": case "day": return Literal(now.AddDays(n));
                    case "hh": case "hour": return Literal(now.AddHours(n));
                    default: return m.Value; // unit the app does not use: leave it for SQLite to reject
                }
            });
            sql = GetDate.Replace(sql, Literal(now));

            sql = DeleteWithoutFrom.Replace(sql, "$1DELETE FROM ");
            sql = Identity.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT");
            if (sql.IndexOf("CREATE TABLE", StringComparison.OrdinalIgnoreCase) >= 0)
                sql = TextColumn.Replace(sql, "$0 COLLATE NOCASE");
            return sql;
        }

        private static int Num(Group g)
        {
            return g.Success ? int.Parse(g.Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>Local time as a literal in the stored format, so text comparison with stored values is right.</summary>
        private static string Literal(DateTime t)
        {
            return "'" + t.ToString(StoredDateFormat, CultureInfo.InvariantCulture) + "'";
        }
    }
}
