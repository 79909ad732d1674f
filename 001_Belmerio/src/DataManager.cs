/*
 * Provides the application's data layer. It opens or creates the local database file, reads and
 * writes key/value settings, and refreshes station, venue, weather, licence and programme tables
 * from data delivered after authorisation. It also loads lists for the forms. Two connection
 * styles coexist: an OleDb connection kept in myConn, which OtevritDatabazi opens and several
 * query methods reuse, and short-lived SqlString connections that most methods open themselves and
 * close in finally. DownloadData drives a refresh: authorisation, then KontrolaTVStanic,
 * KontrolaPocasi and KontrolaSeznamuKultura for cinemas and theatres, then DeleteStareDny, with
 * progress reported through the ZmenaStavu events.
 */
namespace Belmerio {
    /// <summary>
    /// Several members reach the OleDb connection and the settings through cApp.Data rather than
    /// through this instance. They therefore use this object's myConn only when this object is the
    /// one stored in cApp.Data.
    /// </summary>
    public class DataManager {
        /// <summary>
        /// Opened by OtevritDatabazi and closed by ZavriDatabazi. The OleDb-based methods such as
        /// VratIdZSQL, VratKanalPodleId, ExistujeTVPorda and AktualizujRadiaStanice run their
        /// commands on it without opening it, so it must already be open when they are called.
        /// </summary>
        public System.Data.OleDb.OleDbConnection myConn;
        public Belmerio.plugin.MyWebServer WebServerXMLTV;
        /// <summary>
        /// Set the first time OtevritDatabazi fails and calls itself again, which limits it to one
        /// retry. Nothing here resets it, so later failures on the same instance are not retried.
        /// </summary>
        private bool isChyba;
        /// <summary>
        /// Inserted into ConnectionString, so the same value reaches SqlCeEngine, every SqlString
        /// built from that string, and the OleDb connection.
        /// </summary>
        private string DB_PASSWORD = "DB_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Raised by ZmenaStavu with the raw state key, before that key is turned into display
        /// text.
        /// </summary>
        public event ZmenaStavuHandler ZmenenoStav;
        /// <summary>
        /// Replaced as a whole by LoadUpozorneniCache, which builds a new list in a local variable
        /// first. GetUpozorneniTed therefore filters either the old list or the finished new one.
        /// </summary>
        private System.Collections.Generic.List<cUpozorneni> _cacheUpo = new System.Collections.Generic.List<cUpozorneni>();

        /// <summary>
        /// Returns true and does nothing else. InitDataSource and OtevritDatabazi take a false
        /// result as the signal to delete the data file and rebuild it. On true, InitDataSource
        /// returns Error.Compact.DataSource, and OtevritDatabazi returns false without repairing or
        /// retrying.
        /// </summary>
        public bool CompactAccessDB() {
            return true;
        }

        /// <summary>
        /// Rebuilt on every read from cApp.PathDataFile and DB_PASSWORD, so a changed data path
        /// takes effect on the next read. The path is wrapped in double quotes and the password in
        /// single quotes.
        /// </summary>
        public string ConnectionString {
            get {
                return string.Format("DataSource=\"{0}\"; Password='{1}'",
                                     cApp.PathDataFile,
                                     DB_PASSWORD);
            }
        }

        /// <summary>
        /// Raised by ZmenaUpozorneni with a programme id and its new alert count.
        /// </summary>
        public event ZmenaUpozorneniProPorad ZmenenoUpozorneniPorad;

        /// <summary>
        /// Raised by ZmenaDatum with the chosen date.
        /// </summary>
        public event ZmenaDatDatum ZmenenoDatum;

        /// <summary>
        /// Raised by ZmenaAutorizace once DownloadData has refreshed the stations, weather and
        /// venues after a successful authorisation.
        /// </summary>
        public event ZmenaAutorizace ZmenenoAutorizace;

        /// <summary>
        /// Raised by ZmenIkonuTray with an icon state number.
        /// </summary>
        public event ZmenaIkonyTray ZmenenoIkona;

        /// <summary>
        /// Returns ResultInfo("CREATE-NEW") when the file was created, a default ResultInfo when
        /// the existing file opened, and an error key (with the exception where one exists)
        /// otherwise. It runs a single open-and-close as its health check and never runs a query.
        /// </summary>
        public ResultInfo InitDataSource() {
            // Assigned before either branch runs, so the static connection string matches the
            // current data path whether the file is about to be created or opened.
            SqlString.StaticSQLConnectionString = ConnectionString;

            // A missing file means first run: the schema is built from the embedded script. If
            // creation fails, CraeteDataSource has already tried to delete the partial file, and
            // the error is returned as Error.Create.DataSource.
            if (!System.IO.File.Exists(cApp.PathDataFile)) {
                try {
                    CraeteDataSource();
                    return new ResultInfo("CREATE-NEW");
                }

                catch (System.Exception ex) {
                    return new ResultInfo("Error.Create.DataSource", ex);
                }
            }

            else {
                // Opening and closing a SqlString is the whole check; any exception from Open
                // counts as a damaged file.
                SqlString _sql = new SqlString();

                try {
                    CompactAccessDB();
                    _sql.Open();
                    _sql.CloseConnection();
                }

                catch (System.Exception ex) {
                    // The user is told a repair will be attempted before CompactAccessDB is
                    // consulted.
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Nepodařilo se otevřít databázi"));
                    System.Windows.Forms.MessageBox.Show("Program nemůže korektně načíst databázový soubor!\r\nProblém může byt v nekorektním ukončení programu, nebo násilném vypnutí počítače.\r\nProgram se nyní pokusí o opravu.", "Chyba",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    // On false, the damaged file is deleted, rebuilt from the embedded script and
                    // opened again as a test, and CREATE-NEW is returned. On true, no rebuild
                    // happens and Error.Compact.DataSource is returned.
                    if (CompactAccessDB() == false) {
                        try {
                            System.IO.File.Delete(cApp.PathDataFile);
                            CraeteDataSource();
                            _sql.Open();
                            _sql.CloseConnection();
                            return new ResultInfo("CREATE-NEW");
                        }

                        catch (System.Exception ex2) {
                            // If deleting, rebuilding or reopening fails, the user is told and the
                            // process ends through Environment.Exit with code -1.
                            System.Windows.Forms.MessageBox.Show("Programu se nepodařilo smazat poškozený soubor! Program bude ukončen!", "Chyba",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            System.Environment.Exit(-1);
                            System.Windows.Forms.Application.Exit();
                            cApp.ErrLog.AddLog(new ErrorHandler(ex2).GetErrorText("Programu se nepodařilo smazat poškozený soubor! Program bude ukončen!"));
                            return new ResultInfo("Error.Create.DataSource", ex2);
                        }
                    }

                    else {
                        return new ResultInfo("Error.Compact.DataSource");
                    }
                }

                // Reached only when the open-and-close test passed.
                return new ResultInfo();
            }
        }

        /// <summary>
        /// Runs a multi-statement script on the caller's command, reusing its connection and any
        /// transaction it carries. Only CommandText is changed, so after the call the caller's
        /// command holds the last statement that ran.
        /// </summary>
        private void ExecuteSQLScriptFile(string sqlScript, ref System.Data.SqlServerCe.SqlCeCommand cmd) {
            // Regex.Split cuts at every occurrence of the upper-case text GO, wherever it appears.
            // Each piece is then split on semicolons. For example, "A;B\r\nGO\r\nC" gives the
            // pieces "A;B\r\n" and "\r\nC". The first runs as "A" and then "B\r\n"; the second
            // runs whole as "\r\nC".
            string[] one = System.Text.RegularExpressions.Regex.Split(sqlScript, "GO");

            foreach (string _script in one) {
                // A batch containing a semicolon runs as separate statements. The empty text after
                // a trailing semicolon, as in "X;", is skipped by the blank check below.
                if (_script.IndexOf(";") > -1) {
                    var _parts = _script.Split(';');

                    foreach (string _one in _parts) {
                        // A piece counts as blank when nothing remains after removing CR and LF
                        // and trimming, so blank lines between statements never reach
                        // ExecuteNonQuery.
                        if (_one.Replace("\r", "").Replace("\n", "").Trim() != "") {
                            cmd.CommandText = _one;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                else if (_script.Replace("\r", "").Replace("\n", "").Trim() != "") {
                    cmd.CommandText = _script;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates an empty database file and builds the schema in it. The order matters: the
        /// script can only run once the file exists. If the script step fails, the half-built file
        /// is removed so the next InitDataSource sees no file and tries again from scratch.
        /// </summary>
        private void CraeteDataSource() {
            // An exception here happens before the try below, so it reaches InitDataSource
            // directly and no delete is attempted.
            System.Data.SqlServerCe.SqlCeEngine engine = new System.Data.SqlServerCe.SqlCeEngine(ConnectionString);
            engine.CreateDatabase();

            try {
                SqlString sql = new SqlString(ConnectionString);
                sql.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
                cmd.Connection = sql.Conn;

                // The resource name must match the embedded script's name in the assembly, or
                // loading fails and the new file is deleted.
                var sqlScript = Function.LoadFromEmbedded("Belmerio.Data.SQLScript.CreateDB.sql");
                ExecuteSQLScriptFile(sqlScript, ref cmd);

                sql.CloseConnection();
            }

            catch (System.Exception ex) {
                // The failure is logged first. A failed delete is then ignored so that the
                // original error, not the delete error, reaches the caller.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("ConfigSet: CreateDB"));

                try {
                    System.IO.File.Delete(cApp.PathDataFile);
                }

                catch {
                }

                // Rethrown so InitDataSource can return Error.Create.DataSource with this
                // exception.
                throw ex;
            }
        }

        /// <summary>
        /// Works as an upsert keyed on ConfigKey. It counts matching rows, then runs UPDATE when at
        /// least one exists (every row with that key gets the value) or INSERT when none does.
        /// Errors are logged, not thrown, and the connection is closed in finally either way.
        /// </summary>
        public void ConfigSet(string configKey, string configValue) {
            SqlString sql = new SqlString();

            try {
                sql.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
                cmd.Connection = sql.Conn;

                // The count query carries only @ConfigKey. @ConfigValue is added afterwards, so
                // the same command carries both parameters into the UPDATE or INSERT.
                cmd.CommandText = "SELECT count(*) from Config WHERE ConfigKey=@ConfigKey";
                cmd.Parameters.Add("@ConfigKey", System.Data.SqlDbType.NVarChar).Value = configKey;
                int _cou = (int)cmd.ExecuteScalar();

                // The value parameter stays bound to this command for whichever statement is
                // chosen below.
                cmd.Parameters.Add("@ConfigValue", System.Data.SqlDbType.NVarChar).Value = configValue;

                // With two rows for one key, the count is 2 and both rows are updated; no
                // duplicate is added.
                if (_cou > 0) {
                    cmd.CommandText = "UPDATE Config SET ConfigValue=@ConfigValue WHERE ConfigKey=@ConfigKey";
                }

                else {
                    cmd.CommandText = "INSERT INTO Config (ConfigKey,ConfigValue) VALUES (@ConfigKey,@ConfigValue)";
                }

                cmd.ExecuteNonQuery();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("ConfigSet: " + configKey + " / " + configValue));
            }

            finally {
                sql.CloseConnection();
            }
        }

        /// <summary>
        /// Falls back to def whenever the lookup yields empty text: the key is missing, the stored
        /// value is empty or NULL, or the read failed. For example, ConfigGet("tv_on_page", "4")
        /// gives "4" until the setting is stored.
        /// </summary>
        public string ConfigGet(string setup, string def) {
            string _res = ConfigGet(setup);

            // A value deliberately stored as empty cannot be told apart from a missing key here,
            // so the default wins in both cases.
            if (_res == "") {
                return def;
            }

            else {
                return _res;
            }
        }

        /// <summary>
        /// Returns the stored value as text, or empty text when no row matches or an error occurs.
        /// The error is logged and the connection closed in finally.
        /// </summary>
        public string ConfigGet(string configKey) {
            SqlString sql = new SqlString();

            try {
                sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = sql.Conn;
                _cmd.CommandText = "SELECT ConfigValue from Config WHERE ConfigKey=@ConfigKey";
                _cmd.Parameters.Add("@ConfigKey", System.Data.SqlDbType.NVarChar).Value = configKey;
                // ExecuteScalar gives the first row's value when the key appears more than once,
                // null when no row matches, and DBNull for a NULL value.
                object _con = _cmd.ExecuteScalar();

                // A NULL value is not caught here; it reaches ToString below, which gives empty
                // text for DBNull.
                if (_con == null)
                    return "";

                return _con.ToString();
            }

            catch (System.Exception ex) {
                // Errors are logged and reported as empty text, so ConfigGet(key, def) falls back
                // to def.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("ConfigGet"));
                return "";
            }

            finally {
                sql.CloseConnection();
            }
        }

        /// <summary>
        /// Opens the shared OleDb connection and accepts only version 4 of the verze table,
        /// upgrading version 3 in place first. A wrong or unreadable version shows a message, calls
        /// cApp.KonecProgramu and returns false. Failure to open at all leads to the repair path in
        /// the outer catch.
        /// </summary>
        public bool OtevritDatabazi() {
            // A new connection object replaces any earlier one in myConn, so it should be called
            // once before the OleDb-based methods run.
            myConn = new System.Data.OleDb.OleDbConnection(ConnectionString);

            try {
                // The version check below relies on this same connection being open.
                myConn.Open();
                // Kontrola jestli odpovida verze
                string _sqlVerze = "SELECT TOP 1 verze_databaze FROM verze";

                try {
                    System.Data.OleDb.OleDbCommand _cmdVerze = null;
                    object _scalar = null;

                    // Steps a version-3 database up to 4 by adding the column, then reads the
                    // version again. A failed upgrade is logged and ends the loop, so the version
                    // check below stops the program.
                    while (true) {
                        // The command reads through cApp.Data.myConn, which is the connection
                        // opened above only when this instance is cApp.Data.
                        _cmdVerze = new System.Data.OleDb.OleDbCommand(_sqlVerze, cApp.Data.myConn);
                        _scalar = _cmdVerze.ExecuteScalar();

                        // When verze has no rows, ExecuteScalar returns null and ToString throws.
                        // The inner catch then shows the "chyba načtení verze" message and the
                        // method returns false.
                        if (_scalar.ToString() == "3") {
                            try {
                                _cmdVerze.CommandText = "ALTER TABLE upozorneni ADD COLUMN [program] MEMO;";
                                _cmdVerze.ExecuteNonQuery();
                                _cmdVerze.CommandText = "UPDATE verze set verze_databaze=4";
                                _cmdVerze.ExecuteNonQuery();
                            }

                            catch (System.Exception ex) {
                                cApp.Log.AddLog(new ErrorHandler(ex).GetErrorText());
                                break;
                            }
                        }

                        else {
                            break;
                        }
                    }

                    // Compared as text, so only a version value whose text is exactly "4" passes.
                    // Example: after a successful upgrade from 3, the next read gives 4 and the
                    // loop breaks.
                    if (_scalar.ToString() != "4") {
                        System.Windows.Forms.MessageBox.Show("Verze databáze neodpovída této aplikaci", "365dní", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        cApp.KonecProgramu();
                        return false;
                    }
                }

                catch (System.Exception) {
                    // Any failure while reading or upgrading the version ends the program through
                    // cApp.KonecProgramu as well.
                    System.Windows.Forms.MessageBox.Show("Verze databáze neodpovída této aplikaci (chyba načtení verze)");
                    cApp.KonecProgramu();
                    return false;
                }

                return true;
            }

            catch (System.Exception ex) {
                // Reached when myConn.Open threw. The file's existence decides between the repair
                // path and a plain single retry.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Nepodařilo se otevřít databázi"));

                // With the file present, the user is warned, and the repair runs only if
                // CompactAccessDB returns false.
                if (System.IO.File.Exists(cApp.PathDataFile)) {
                    System.Windows.Forms.MessageBox.Show("Program nemůže korektně načíst databázový soubor!\r\nProblém může byt v nekorektním ukončení programu, nebo násilném vypnutí počítače.\r\nProgram se nyní pokusí o opravu.", "Chyba",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    // On false, the file is deleted, replaced by default.mdb from the application
                    // folder, and opened once more through the isChyba retry. On true, the method
                    // falls through to return false.
                    if (CompactAccessDB() == false) {
                        System.Windows.Forms.MessageBox.Show("Programu se nepodařilo obnovit databázi! Program nyní obnovi databází do výchozí (prázdné) podoby!", "Chyba",
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                        try {
                            System.IO.File.Delete(cApp.PathDataFile);
                            try {
                                // "default.mdb" is appended to cApp.PathApp without adding a
                                // separator. If the copy fails, the process ends with exit code
                                // -1.
                                System.IO.File.Copy(cApp.PathApp + "default.mdb", cApp.PathDataFile);
                            }

                            catch {
                                System.Windows.Forms.MessageBox.Show("Programu se nepodařilo zkopírovat výchozi databází na: " + cApp.PathDataFile + " ! Program bude ukončen!", "Chyba",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                System.Environment.Exit(-1);
                                System.Windows.Forms.Application.Exit();

                                return false;
                            }
                        }

                        catch (System.Exception ex2) {
                            System.Windows.Forms.MessageBox.Show("Programu se nepodařilo smazat poškozený soubor! Program bude ukončen!", "Chyba",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            System.Environment.Exit(-1);
                            System.Windows.Forms.Application.Exit();
                            cApp.ErrLog.AddLog(new ErrorHandler(ex2).GetErrorText("Programu se nepodařilo smazat poškozený soubor! Program bude ukončen!"));
                            return false;
                        }

                        // Retries once with the restored file. isChyba stops a second recursive
                        // attempt if that open also fails.
                        if (isChyba == false) {
                            isChyba = true;
                            return OtevritDatabazi();
                        }
                    }
                }

                else {
                    // Without a file there is nothing to repair, so the open is simply tried once
                    // more.
                    if (isChyba == false) {
                        isChyba = true;
                        return OtevritDatabazi();
                    }
                }

                // Reached after the single retry has been used, or when CompactAccessDB reported
                // true.
                return false;
            }
        }

        /// <summary>
        /// Throws NullReferenceException if OtevritDatabazi never ran, because myConn is only
        /// assigned there.
        /// </summary>
        public void ZavriDatabazi() {
            myConn.Close();
        }
        #region Zobrazeni informaci do stovu
        /// <summary>
        /// Zobrazeni informaci do stovu, urci se stav a zobrazi se prislusna hlaska v textu a nastavi se prislusna ikona prave pracujici
        /// </summary>

        public void ZmenaStavu(string txt) {
            // Listeners receive the raw key. The display text below is derived separately through
            // Function.GetTextPodleStavu, which runs twice for the same key.
            if (ZmenenoStav != null)
                ZmenenoStav.Invoke(txt);

            // Keys that map to empty text leave cApp.posledniStav and the tray tooltip unchanged;
            // only keys with text replace them.
            if (Function.GetTextPodleStavu(txt).Equals("") == false) {
                cApp.posledniStav = Function.GetTextPodleStavu(txt);
                cApp.frmConsoleRef.notifyIcon.Text = cApp.posledniStav;
            }
        }

        /// <summary>
        /// Only forwards the date to ZmenenoDatum subscribers; nothing is stored.
        /// </summary>
        public void ZmenaDatum(System.DateTime datum) {
            if (ZmenenoDatum != null)
                ZmenenoDatum.Invoke(datum);
        }

        /// <summary>
        /// Called by DownloadData after stations, weather and venues have been refreshed.
        /// </summary>
        public void ZmenaAutorizace() {
            if (ZmenenoAutorizace != null)
                ZmenenoAutorizace.Invoke();
        }

        /// <summary>
        /// Forwards a programme id and its new alert count to ZmenenoUpozorneniPorad subscribers.
        /// </summary>
        public void ZmenaUpozorneni(int idPoradu, int novyPocet) {
            if (ZmenenoUpozorneniPorad != null)
                ZmenenoUpozorneniPorad.Invoke(idPoradu, novyPocet);
        }

        #endregion

        #region Stazeni loga TV a RA
        /// <summary>
        /// Reads every logo file name from stanice_tv on the shared connection. For each name it
        /// deletes the local copy and downloads a fresh one from cApp.TVLOGO_DOWN_ADRESS plus the
        /// name into the loga_tv folder, reporting each result through ZmenaStavu. A database error
        /// shows a message box and returns false; download failures only change the state key.
        /// </summary>
        public bool StahniLogaStanicTV() {
            string _sql = @"SELECT logo FROM stanice_tv";

            try {
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(_sql, cApp.Data.myConn);
                System.Data.OleDb.OleDbDataReader _reader = _cmd.ExecuteReader();
                cDownload _down = new cDownload();

                while (_reader.Read()) {
                    // Names whose full path would fall outside loga_tv, such as "..\a.gif", are
                    // skipped with an error state before anything is deleted or written. An empty
                    // name resolves to the folder itself and is skipped too.
                    if (!JeUvnitrSlozky(cApp.PathDataFolder + "loga_tv\\", cApp.PathDataFolder + "loga_tv\\" + _reader.GetString(0).ToString())) {
                        ZmenaStavu("stahuji_logo_err");
                        continue;
                    }

                    //SMaze puvodni loga a nahraje aktualni
                    try {
                        // A failed delete is ignored; the download below then writes over the file
                        // or fails on its own.
                        if (System.IO.File.Exists(cApp.PathDataFolder + "loga_tv\\" + _reader.GetString(0).ToString()) == true) {
                            System.IO.File.Delete(cApp.PathDataFolder + "loga_tv\\" + _reader.GetString(0).ToString());
                        }
                    }
                    catch{
                    }
                    ZmenaStavu("stahuji_logo_" + _reader.GetString(0));
                    // The target path is built the same way as the path checked above, so the
                    // download lands inside loga_tv.
                    _down.GetUrlToFile(cApp.TVLOGO_DOWN_ADRESS+ _reader.GetString(0).ToString(), cApp.PathDataFolder + "loga_tv\\" + _reader.GetString(0).ToString());

                    // cDownload signals success with empty LatestError text; any other text is
                    // reported as stahuji_logo_err.
                    if (_down.LatestError == "")
                        ZmenaStavu("stahuji_logo_ok");

                    else
                        ZmenaStavu("stahuji_logo_err");
                }

                // Closed only when every row was processed; after an exception the catch returns
                // without closing the reader.
                _reader.Close();
            }

            catch (System.Exception ex) {
                // Shows the localized list error together with the exception message and returns
                // false.
                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("error_data_seznam_tv_stanic") + "\n" + ex.Message);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Same flow as StahniLogaStanicTV, but for stanice_radia, the loga_ra folder and
        /// cApp.RADIA_LOGO_DOWN_ADRESS. On a database error it shows a fixed Czech message instead
        /// of a localized one.
        /// </summary>
        public bool StahniLogaStanicRadia()
        {
            string _sql = @"SELECT logo FROM stanice_radia";

            try
            {
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(_sql, cApp.Data.myConn);
                System.Data.OleDb.OleDbDataReader _reader = _cmd.ExecuteReader();
                cDownload _down = new cDownload();

                while (_reader.Read())
                {
                    // Names that resolve outside loga_ra are skipped with an error state, as in
                    // the TV version.
                    if (!JeUvnitrSlozky(cApp.PathDataFolder + "loga_ra\\", cApp.PathDataFolder + "loga_ra\\" + _reader.GetString(0).ToString()))
                    {
                        ZmenaStavu("stahuji_logo_err");
                        continue;
                    }

                    //SMaze puvodni loga a nahraje aktualni
                    try
                    {
                        if (System.IO.File.Exists(cApp.PathDataFolder + "loga_ra\\" + _reader.GetString(0).ToString()) == true)
                        {
                            System.IO.File.Delete(cApp.PathDataFolder + "loga_ra\\" + _reader.GetString(0).ToString());
                        }
                    }
                    catch { }
                    ZmenaStavu("stahuji_logo " + _reader.GetString(0));
                    _down.GetUrlToFile(cApp.RADIA_LOGO_DOWN_ADRESS + _reader.GetString(0).ToString(), cApp.PathDataFolder + "loga_ra\\" + _reader.GetString(0).ToString());

                    if (_down.LatestError == "")
                        ZmenaStavu("stahuji_logo_ok");

                    else
                        ZmenaStavu("stahuji_logo_err");
                }

                _reader.Close();
            }

            catch (System.Exception ex)
            {
                // The message text is fixed here rather than taken from cApp.Lang.
                System.Windows.Forms.MessageBox.Show("Chyba v načtení seznamu Radio stanic z databáze:\n" + ex.Message);
                return false;
            }

            return true;
        }
        
        #endregion

        #region Metody pro parser RA a TV
        /// <summary>
        /// Today's and tomorrow's name-day text for the current date.
        /// </summary>
        public string GetSvatek() {
            return GetSvatek(System.DateTime.Now);
        }

        /// <summary>
        /// Fills the language template fmmMain_DnesMaSvatek with {0} as today's name and {1} as
        /// tomorrow's. It returns empty text after showing a message box when the query fails.
        /// </summary>
        public string GetSvatek(System.DateTime Datum) {
            SqlString _sql = new SqlString();

            System.DateTime datPlus1 = Datum.AddDays(1);
            string _seznam0 = "";
            string _seznam1 = "";

            // Dates are matched as "d.M." without leading zeros, e.g. 5 March gives "5.3.". The
            // row whose den is today's goes to today, the other to tomorrow (on 31 December the
            // 1 January row comes first in pkSvatek order).
            string dat0 = Datum.Day.ToString() + "." + Datum.Month.ToString() + ".";
            string dat1 = datPlus1.Day.ToString() + "." + datPlus1.Month.ToString() + ".";

            // The date strings are built only from integers and dots, so they contain no quote
            // characters.
            string _query = "SELECT jmeno, den FROM svatek WHERE den='" + dat0 + "' OR den = '" + dat1 + "' ORDER BY pkSvatek";

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_query, _sql.Conn);
                System.Data.SqlServerCe.SqlCeDataReader _data = _cmd.ExecuteReader();
                // Counts whether today's row has been taken. Only the first row, and only when it
                // carries today's date, can fill {0}.
                int _index = 0;

                while (_data.Read()) {
                    // Every other row overwrites {1}, so with several rows the last one read wins.
                    // When today has no row, {0} stays empty and the first row goes to tomorrow.
                    // Example: rows "5.3." A and "6.3." B give A today and B tomorrow.
                    if (_index == 0 && _data.GetString(1) == dat0) {
                        _seznam0 = _data.GetString(0).ToString();
                        _index++;
                    }

                    else {
                        // Also reached by a first row whose den is tomorrow's date.
                        _seznam1 = _data.GetString(0).ToString();
                    }
                }

                _data.Close();
                // Returned from inside try; finally still closes the connection afterwards.
                return string.Format(cApp.Lang.GetText("fmmMain_DnesMaSvatek"), _seznam0, _seznam1);
            }

            catch (System.Exception ex) {
                // The message box runs on the calling thread, and the caller receives empty text.
                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("error_data_svatky") + "\n" + ex.Message);
                return "";
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Synchronises StationTV with the station list from authorisation, then fetches missing or
        /// old logos and reloads cApp's station list. Inside one transaction, every station is
        /// first disabled, then each listed station is inserted enabled or updated and re-enabled.
        /// Stations missing from the list stay disabled rather than being deleted. Its result is
        /// true even when the update failed; failures are only logged.
        /// </summary>
        public bool KontrolaTVStanic(System.Collections.ArrayList staniceTV) {
            ZmenaStavu("kontrola_tv_stanic");

            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // One command and one set of parameters serve every statement in the loop.
                // Parameter values are reassigned per row, and the command text changes per step.
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("", _sql.Conn);
                cmd.Parameters.Add("@WebID", System.Data.SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@Name", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Logo", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Order", System.Data.SqlDbType.Int).Value = 0;
                // Taken once per run, so every station touched in this call gets the same
                // LastUpdate time.
                cmd.Parameters.Add("@LastUpdate", System.Data.SqlDbType.DateTime).Value = System.DateTime.Now;

                System.Data.SqlServerCe.SqlCeTransaction myTrans;
                // The disable-all step and all inserts and updates sit in this transaction, so
                // they become visible together at the Commit below.
                myTrans = _sql.Conn.BeginTransaction();
                cmd.Transaction = myTrans;

                // The mark step: a station sent again is re-enabled below, while one left out
                // keeps Enabled=0.
                cmd.CommandText = "UPDATE StationTV SET [Enabled]=0";
                cmd.ExecuteNonQuery();

                foreach (StanicePolozkaAutorizace polKino in staniceTV) {
                    cmd.CommandText = "SELECT COUNT(*) FROM StationTV WHERE WebID=@WebID";
                    cmd.Parameters["@WebID"].Value = polKino.id;

                    // A WebID not yet stored is inserted with Display=1 and Enabled=1. An existing
                    // one is updated in place and keeps its Display, Order and Chanel values.
                    if ((int)cmd.ExecuteScalar() == 0) {
                        cmd.CommandText = @"INSERT INTO StationTV ([Name],[WebID],[Logo],[Display],[Order],[Enabled],[LastUpdate]) VALUES 
                                                (@Name,@WebID,@Logo,1,@Order,1,@LastUpdate)";

                        cmd.Parameters["@Name"].Value = polKino.nazev;
                        cmd.Parameters["@Logo"].Value = polKino.logo;
                        // A new station's Order is its id. Example: new station 42 gets Order 42,
                        // so it sorts by id until UpdateStaniceTVOrderAndChanel writes positions.
                        cmd.Parameters["@Order"].Value = polKino.id;
                        cmd.ExecuteNonQuery();
                    }

                    else {
                        // Only Name, Logo, LastUpdate and Enabled change for known stations, so
                        // user settings survive a refresh.
                        cmd.CommandText = "UPDATE StationTV SET Name=@Name,Logo=@Logo,LastUpdate=@LastUpdate,Enabled=1 WHERE  WebID=@WebID";
                        cmd.Parameters["@Name"].Value = polKino.nazev;
                        cmd.Parameters["@Logo"].Value = polKino.logo;
                        cmd.ExecuteNonQuery();
                    }
                }

                // Committed before any download, so a slow or failing download cannot undo the
                // table changes.
                myTrans.Commit();

                cDownload _down = new cDownload();
                string _soubor;
                bool _zmenaSouboru;
                System.IO.FileInfo info;

                // Runs through the same station list to refresh logo files after the tables are
                // stored.
                foreach (StanicePolozkaAutorizace polKino in staniceTV) {
                    _soubor = cApp.PathDataFolder + "loga_tv\\" + polKino.logo;

                    // A logo name that would resolve outside loga_tv is logged and skipped;
                    // nothing is downloaded for it.
                    if (!JeUvnitrSlozky(cApp.PathDataFolder + "loga_tv\\", _soubor)) {
                        cApp.ErrLog.AddLog("Neplatny nazev loga TV stanice " + polKino.logo);
                        continue;
                    }

                    _zmenaSouboru = false;

                    if (System.IO.File.Exists(_soubor)) {
                        info = new System.IO.FileInfo(_soubor);

                        // Only logos whose file creation time is over 7 days old, or that are
                        // missing, are fetched. Example: created 8 days ago gets refreshed;
                        // created 3 days ago is kept.
                        if (info.CreationTime.AddDays(7) < System.DateTime.Now) {
                            _zmenaSouboru = true;
                        }
                    }

                    else {
                        _zmenaSouboru = true;
                    }

                    // Each download sits in its own empty catch, so one failure does not stop the
                    // remaining logos.
                    if (_zmenaSouboru) {
                        try {
                            cApp.Log.AddLog("Stahuji logo TV stanice " + polKino.logo);
                            ZmenaStavu("stahuji_logo " + polKino.nazev);
                            _down.GetUrlToFile(cApp.TVLOGO_DOWN_ADRESS + polKino.logo, cApp.PathDataFolder + "loga_tv\\" + polKino.logo);

                            if (_down.LatestError == "")
                                ZmenaStavu("stahuji_logo_ok");

                            else
                                ZmenaStavu("stahuji_logo_err");
                        }

                        catch {
                        }
                    }
                }

                _down = null;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načtení tabulk TV stanic > "));
            }

            // Runs after both success and a logged failure, so the in-memory stations follow
            // whatever the table now holds.
            cApp.ReloadStaniceTV();
            return true;
        }

        /// <summary>
        /// Tells whether soubor resolves to a path strictly inside slozka. Both paths are made
        /// absolute before comparing, so ".." parts are resolved first.
        /// </summary>
        private static bool JeUvnitrSlozky(string slozka, string soubor) {
            try {
                // GetFullPath resolves relative parts and throws on invalid path text; any such
                // exception gives false through the catch.
                string _base = System.IO.Path.GetFullPath(slozka);

                // The trailing separator keeps sibling folders out. Without it, "loga_tv2\a.gif"
                // would start with "loga_tv" and pass.
                if (!_base.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    _base += System.IO.Path.DirectorySeparatorChar;

                string _full = System.IO.Path.GetFullPath(soubor);
                // Case-insensitive prefix test plus a length check. Example: base C:\d\loga_tv\
                // with file C:\d\loga_tv\a.gif gives true. C:\d\loga_tv\..\x.gif becomes
                // C:\d\x.gif and gives false. The folder itself gives false because the lengths
                // are equal.
                return _full.Length > _base.Length && _full.StartsWith(_base, System.StringComparison.OrdinalIgnoreCase);
            }

            catch {
                // Invalid path text counts as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Reads the poradi value of one station from stanice_tv_zobraz on the shared OleDb
        /// connection; returns empty text when no row matches.
        /// </summary>
        private string PoradiTvStanice(string idweb) {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT poradi FROM stanice_tv_zobraz WHERE id_web=@id", myConn);
            cmd.Parameters.Add("@id", System.Data.OleDb.OleDbType.Char);
            cmd.Parameters["@id"].Value = idweb;
            // ExecuteScalar returns null for no row and the first row's value when several match.
            object _pom = cmd.ExecuteScalar();

            if (_pom == null) {
                return "";
            }

            return _pom.ToString();
        }

        /// <summary>
        /// Replaces the whole Pocasi table with one row per region per day. It then makes sure the
        /// def_pocasi_kraj setting names a region that has at least one day of data. Nothing here
        /// catches exceptions, so a database error passes up to the caller, and the rows deleted
        /// before that point stay deleted.
        /// </summary>
        public bool KontrolaPocasi(System.Collections.ArrayList pocasi) {
            // Smaže tabulku a načte nová data
            ZmenaStavu("pocasi_pracuji");
            SqlString _sql = new SqlString();
            // Opened outside any try, so a failure to open propagates to the caller as well.
            _sql.Open();

            System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
            cmd.Connection = _sql.Conn;
            cmd.CommandText = "DELETE FROM Pocasi";
            cmd.ExecuteNonQuery();
            // Parameters are added once with sample values, which fix their types. The loop only
            // reassigns values.
            cmd.Parameters.Add("@Kraj", "");
            cmd.Parameters.Add("@Datum", System.DateTime.Now);
            cmd.Parameters.Add("@Typ", "");
            cmd.Parameters.Add("@Teplota", "");
            cmd.Parameters.Add("@TeplotaNoc", "");
            // ConfigGet opens its own SqlString connection while this one is still open.
            string _def = cApp.Data.ConfigGet("def_pocasi_kraj");
            bool _nalezeno = false;

            PocasiPozkaAutorizace pol;
            foreach (object current in pocasi) {
                pol = (PocasiPozkaAutorizace)current;

                foreach (PocasiDnyPolozkaAutorizace polDen in pol.pocasiDny) {
                    cmd.CommandText = @"INSERT INTO Pocasi ([Kraj],[Datum],[Typ],[Teplota],[TeplotaNoc]) VALUES (@Kraj,@Datum,@Typ,@Teplota,@TeplotaNoc)";
                    cmd.Parameters["@Kraj"].Value = pol.kraj;
                    cmd.Parameters["@Datum"].Value = polDen.datum;
                    cmd.Parameters["@Typ"].Value = polDen.typ;
                    cmd.Parameters["@Teplota"].Value = polDen.teplota;
                    cmd.Parameters["@TeplotaNoc"].Value = polDen.teplotaNoc;
                    cmd.ExecuteNonQuery();

                    // A region counts as found only when it has at least one day. A matching
                    // region with an empty pocasiDny list does not stop the reset below.
                    if (_def == pol.kraj) {
                        _nalezeno = true;
                    }
                }
            }

            // Example: setting "X", received regions "A" and "B" gives def_pocasi_kraj = "A". An
            // empty weather list leaves the setting unchanged and the table empty.
            if (!_nalezeno && pocasi.Count > 0) {
                cApp.Data.ConfigSet("def_pocasi_kraj", ((PocasiPozkaAutorizace)pocasi[0]).kraj);
            }

            _sql.CloseConnection();
            ZmenaStavu("pocasi_pracuji_konec");
            return true;
        }

        /// <summary>
        /// Defaults to the cinema tables (kinaSeznam).
        /// </summary>
        public bool KontrolaSeznamuKultura(System.Collections.ArrayList seznamKin) {
            return KontrolaSeznamuKultura(seznamKin, "kina");
        }

        /// <summary>
        /// Synchronises the venue table named tabulka plus "Seznam" (kina or divadla) by mark and
        /// sweep. All rows are set to temp=0, each received venue is inserted or updated with
        /// temp=1, and rows still at 0 are deleted. cApp.KulturniZarizeni is then reloaded from
        /// both venue tables. Its result is true even when the update failed; failures are logged
        /// and reported through ZmenaStavu.
        /// </summary>
        public bool KontrolaSeznamuKultura(System.Collections.ArrayList seznamKin, string tabulka) {
            // The state key is built from the table name, e.g. "kontrola_kina_stanic".
            ZmenaStavu("kontrola_" + tabulka + "_stanic");
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
                cmd.Connection = _sql.Conn;
                cmd.Parameters.Add("@WebID", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Display", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Nazev", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Order", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Adresa", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Obec", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@PSC", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Okres", System.Data.SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@Telefon", System.Data.SqlDbType.NVarChar).Value = "";

                System.Data.SqlServerCe.SqlCeTransaction myTrans;
                myTrans = _sql.Conn.BeginTransaction();
                cmd.Transaction = myTrans;

                // Table names are joined into the SQL text, so tabulka must be a known prefix such
                // as "kina" or "divadla".
                cmd.CommandText = "UPDATE " + tabulka + "Seznam SET temp=0";
                cmd.ExecuteNonQuery();
                KulturaPolozkaAutorizace polKina;

                // The list is ArrayList, so each item is cast to KulturaPolozkaAutorizace; any
                // other type throws InvalidCastException and the transaction is not committed.
                foreach (object current in seznamKin) {
                    polKina = (KulturaPolozkaAutorizace)current;
                    cmd.CommandText = "SELECT COUNT(*) FROM " + tabulka + "Seznam WHERE WebID=@WebID";
                    cmd.Parameters["@WebID"].Value = polKina.id;

                    // New venues get Display=1 and Order 0. Existing ones keep Display and Order,
                    // and only their contact fields are refreshed.
                    if ((int)cmd.ExecuteScalar() == 0) {
                        cmd.CommandText = @"INSERT INTO  " + tabulka + @"Seznam 
                        ( [WebID],[Display],[Order],[Nazev],[Adresa],[Obec],[PSC],[Okres],[Telefon],[temp]) VALUES 
                                                (@WebID,1,@Order,@Nazev,@Adresa,@Obec,@PSC,@Okres,@Telefon,1)";

                        // Order 0 puts new venues ahead of those with positive positions when
                        // LoadSeznamKulturniZarizeni sorts by Order and then WebID.
                        cmd.Parameters["@Order"].Value = 0;
                        cmd.Parameters["@Nazev"].Value = polKina.nazev;
                        cmd.Parameters["@Adresa"].Value = polKina.adresa;
                        cmd.Parameters["@Obec"].Value = polKina.obec;
                        cmd.Parameters["@PSC"].Value = polKina.psc;
                        cmd.Parameters["@Okres"].Value = polKina.okres;
                        cmd.Parameters["@Telefon"].Value = polKina.telefon;
                        cmd.ExecuteNonQuery();
                    }

                    else {
                        // Setting Temp=1 marks the row as still present, so the sweep below keeps
                        // it. A WebID sent twice is inserted once and then updated.
                        cmd.CommandText = "UPDATE   " + tabulka + "Seznam SET Nazev=@Nazev,Adresa=@Adresa,Obec=@Obec,PSC=@PSC,Okres=@Okres,Telefon=@Telefon, Temp=1"
                            + "  WHERE  WebID=@WebID";
                        cmd.Parameters["@Nazev"].Value = polKina.nazev;
                        cmd.Parameters["@Adresa"].Value = polKina.adresa;
                        cmd.Parameters["@Obec"].Value = polKina.obec;
                        cmd.Parameters["@PSC"].Value = polKina.psc;
                        cmd.Parameters["@Okres"].Value = polKina.okres;
                        cmd.Parameters["@Telefon"].Value = polKina.telefon;
                        cmd.ExecuteNonQuery();
                    }
                }

                // The sweep statement takes no parameters, so the parameter list is cleared before
                // it runs.
                cmd.Parameters.Clear();
                // Removes every venue not re-marked in this run. Example: stored 1, 2, 3 and
                // received 1, 3 leaves 1 and 3.
                cmd.CommandText = "DELETE  " + tabulka + "Seznam WHERE temp=0";
                cmd.ExecuteNonQuery();

                // If Commit fails, the transaction is rolled back and the exception goes on to the
                // outer catch, which logs it and sets the error state.
                try {
                    myTrans.Commit();
                }

                catch (System.Exception ex) {
                    myTrans.Rollback();
                    throw ex;
                }

                foreach (object current in seznamKin) {
                    KulturaPolozkaAutorizace polKino = (KulturaPolozkaAutorizace)current;
                    cmd.CommandText = "";
                }
            }

            catch (System.Exception ex) {
                ZmenaStavu("kontrola_" + tabulka + "_stanic_chyba");
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba smazani tabulky " + tabulka));
            }

            finally {
                _sql.CloseConnection();
            }

            // Reloaded after every run, successful or not, so the in-memory venues match the
            // tables.
            lock (cApp.KulturniZarizeni)
                cApp.KulturniZarizeni = cApp.Data.LoadSeznamKulturniZarizeni();

            return true;
        }

        /// <summary>
        /// Runs any query text on the shared OleDb connection and returns the first non-null value
        /// of the first column as text, or empty text when there is none. The value must be a
        /// 32-bit integer, because GetInt32 throws InvalidCastException for other types. That
        /// exception is not an OleDbException, so it is not caught here.
        /// </summary>
        public string VratIdZSQL(string sql) {
            string _res = "";
            System.Data.OleDb.OleDbDataReader _reader = null;
            

            try {
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(sql, myConn);
                _reader = _cmd.ExecuteReader();

                // The first non-null value ends the method; null and DBNull values are skipped
                // until one is found.
                while (_reader.Read()) {
                    if (_reader[0] != null)
                        if (_reader[0].GetType().ToString() != "System.DBNull")
                            return _reader.GetInt32(0).ToString();
                }

                // The early return skips this Close; finally closes the reader on every path.
                _reader.Close();
            }

            catch (System.Data.OleDb.OleDbException ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                if (_reader != null)
                    _reader.Close();
            }

            return _res;
        }

        /// <summary>
        /// Returns the trimmed kanal value of the station with this id_web, or empty text. The id
        /// is an int, so the concatenated SQL carries only digits and an optional minus sign.
        /// </summary>
        public string VratKanalPodleId(int idWeb) {
            string _res = "";
            System.Data.OleDb.OleDbDataReader _reader = null;
            

            try {
                string _sql = "SELECT RTRIM(kanal)as kanal FROM stanice_tv_zobraz WHERE id_web=" + idWeb.ToString();
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(_sql, myConn);
                _reader = _cmd.ExecuteReader();

                // With several matching rows, the last non-null value read wins.
                while (_reader.Read()) {
                    if (_reader[0] != null)
                        if (_reader[0].GetType().ToString() != "System.DBNull")
                            _res = _reader.GetString(0);
                }

                _reader.Close();
            }

            catch (System.Data.OleDb.OleDbException ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                if (_reader != null)
                    _reader.Close();
            }

            return _res;
        }

        /// <summary>
        /// Defaults to the cinema tables.
        /// </summary>
        public System.Collections.ArrayList LoadSeznamPoraduKin() {
            return LoadSeznamPoraduKin("kina");
        }

        public System.Collections.ArrayList LoadSeznamPoraduKin(string tabulka) {
            return LoadSeznamPoraduKin(tabulka, false);
        }

        /// <summary>
        /// Returns programme ids (id_porad) from tabulka plus "Program" as text. With
        /// pouzeChybejici false, it gives one id per id_porad and zmena pair. With true, it gives
        /// the ids that have no detail row in the porady table or whose detail is older than the
        /// programme entry. Only OleDbException is caught, so errors from the SqlCe classes pass to
        /// the caller after finally closes the connection.
        /// </summary>
        public System.Collections.ArrayList LoadSeznamPoraduKin(string tabulka, bool pouzeChybejici) {
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // Replaced in both branches below before use.
                string _select = "SELECT id_porad,zmena FROM " + tabulka + "Program GROUP BY id_porad,zmena";

                // The left join leaves columns 2 and 3 empty when no porady row exists. There is
                // no GROUP BY, so one id can appear once per programme row.
                if (pouzeChybejici) {
                    _select = @"SELECT PR.id_porad,PR.zmena,PO.id_porad,PO.zmena FROM " + tabulka + @"program as PR LEFT JOIN " + tabulka + @"porady as PO ON PR.id_porad=PO.id_porad";
                    System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                    System.Data.DataSet _dataSet = new System.Data.DataSet();
                    _adapter.Fill(_dataSet, tabulka);

                    for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                        // Empty text in column 2 means no detail row, so the id is listed.
                        if (_dataSet.Tables[0].Rows[x][2].ToString() == "") {
                            list.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                        }

                        else {
                            try {
                                // Column 3 is the stored detail's zmena and column 1 the
                                // programme's. Example: programme changed at 10:00 with detail
                                // stored at 09:00 gives Compare < 0, so the id is listed.
                                System.DateTime _date1 = (System.DateTime)_dataSet.Tables[0].Rows[x][3];
                                System.DateTime _date2 = (System.DateTime)_dataSet.Tables[0].Rows[x][1];

                                if (System.DateTime.Compare(_date1, _date2) < 0) {
                                    list.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                                }
                            }

                            catch {
                                // A value that cannot be cast to DateTime, such as DBNull, also
                                // lists the id.
                                list.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                            }
                        }
                    }
                }

                else {
                    // Grouping by both columns yields one id per distinct zmena, so the same
                    // id_porad can appear more than once.
                    _select = "SELECT id_porad FROM " + tabulka + "Program GROUP BY id_porad,zmena";
                    System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                    System.Data.DataSet _dataSet = new System.Data.DataSet();
                    _adapter.Fill(_dataSet, tabulka);

                    for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                        list.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                    }
                }
            }

            catch (System.Data.OleDb.OleDbException ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        public System.Collections.ArrayList LoadSeznamKin() {
            return LoadSeznamKin("kina");
        }

        /// <summary>
        /// Returns the distinct WebIDs of tabulka plus "Seznam" as text. Only OleDbException is
        /// caught.
        /// </summary>
        public System.Collections.ArrayList LoadSeznamKin(string tabulka) {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // GROUP BY WebID gives each id once.
                string _select = "SELECT WebID FROM " + tabulka + "Seznam GROUP BY WebID";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, tabulka + "Seznam");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    list.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                }
            }

            catch (System.Data.OleDb.OleDbException ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Writes each station's Chanel and its 1-based position in the given list as Order. There
        /// is no transaction, so a failure part way leaves earlier rows updated and returns false.
        /// </summary>
        public bool UpdateStaniceTVOrderAndChanel(System.Collections.Generic.List<cStaniceTV> stanice) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand("");
                _cmd.Connection = _sql.Conn;
                _cmd.CommandText = "UPDATE StationTV SET Chanel=@Chanel, [Order]=@order WHERE WebID=@WebID";
                _cmd.Parameters.Add("@Chanel", System.Data.SqlDbType.NVarChar);
                _cmd.Parameters.Add("@order", System.Data.SqlDbType.Int);
                _cmd.Parameters.Add("@WebID", System.Data.SqlDbType.BigInt);

                // Incremented before use, so the first station gets Order 1. Example: [WebID 7,
                // WebID 3] gives 7 → 1 and 3 → 2. Stations not in the list keep their old Order.
                int _poradi = 0;

                // Uses each station's WebID to find the row; a WebID with no row updates nothing.
                foreach (cStaniceTV station in stanice) {
                    _poradi++;
                    _cmd.Parameters["@Chanel"].Value = station.Chanel;
                    _cmd.Parameters["@order"].Value = _poradi;
                    _cmd.Parameters["@WebID"].Value = station.WebID;
                    _cmd.ExecuteNonQuery();
                }

                // Returned from inside try; finally then closes the connection.
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
                return false;
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Vrati pole se vsemi polozkami v tabulce stanic tv
        /// </summary>
        public System.Collections.Generic.List<cStaniceTV> LoadSeznamTVStanic() {
            // Builds the enabled stations in Order then WebID order. Each station gets an
            // alternating Suda flag and a page number from the tv_on_page setting. On any error,
            // the error is logged and the stations read so far are returned.
            System.Collections.Generic.List<cStaniceTV> list = new System.Collections.Generic.List<cStaniceTV>();
            SqlString _sql = new SqlString();
            
            try {
                _sql.Open();
                // A stored value that is not a number throws here and yields an empty list through
                // the catch.
                int poc = int.Parse(cApp.Data.ConfigGet("tv_on_page", "4"));
                string _select = "select Name,WebID,Logo,Display,Enabled,Chanel,[order] from StationTV WHERE Enabled=1 ORDER BY [Order], [WebID]";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "stanice_tv_zobraz");
                // Starts true, so the first station has Suda true, the second false, and so on.
                bool _suda = true;
                int list2 = 0;
                int _page = 0;

                // Rows are read in query order, so Suda and Page follow the same Order then WebID
                // sequence.
                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    cStaniceTV zaznam = new cStaniceTV();
                    zaznam.Suda = _suda;
                    // Flips the flag for the next station.
                    _suda = (_suda == false) ? true : false;
                    zaznam.Nazev = _dataSet.Tables[0].Rows[x].ItemArray[0].ToString();
                    zaznam.WebID = int.Parse(_dataSet.Tables[0].Rows[x].ItemArray[1].ToString());
                    zaznam.Id = int.Parse(_dataSet.Tables[0].Rows[x].ItemArray[1].ToString());
                    zaznam.Logo = _dataSet.Tables[0].Rows[x].ItemArray[2].ToString();
                    // The bool casts need non-null Display and Enabled values; a DBNull throws and
                    // ends the loop with the stations read so far.
                    zaznam.Display = (bool)_dataSet.Tables[0].Rows[x].ItemArray[3];
                    zaznam.Enabled = (bool)_dataSet.Tables[0].Rows[x].ItemArray[4];
                    zaznam.Chanel = _dataSet.Tables[0].Rows[x].ItemArray[5].ToString();
                    zaznam.Order = int.Parse(_dataSet.Tables[0].Rows[x].ItemArray[6].ToString());

                    //OProtta tabovani
                    zaznam.Page = _page;
                    // Counts stations on the current page; Page is assigned before the counter
                    // moves on.
                    list2++;

                    // Example with poc 4: stations 1–4 get page 0 and 5–8 get page 1. With poc 0
                    // or less, each station after the first starts a new page.
                    if (list2 >= poc) {
                        list2 = 0;
                        _page++;
                    }

                    list.Add(zaznam);
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Fills a ListBox with station names from stanice_tv_zobraz ordered by poradi, through the
        /// shared OleDb connection. The list is cleared before the query, so it stays empty when
        /// the query fails.
        /// </summary>
        public void LoadSeznamTVStanicProZobrazeni(System.Windows.Forms.ListBox lstBox) {
            lstBox.Items.Clear();

            try {
                string _sql = @"SELECT nazev FROM stanice_tv_zobraz ORDER BY poradi ASC";
                System.Data.OleDb.OleDbDataAdapter _adapter = new System.Data.OleDb.OleDbDataAdapter(_sql, cApp.Data.myConn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "stanice_tv_zobraz");

                for (int x = 0; x < _dataSet.Tables["stanice_tv_zobraz"].Rows.Count; x++) {
                    lstBox.Items.Add(_dataSet.Tables["stanice_tv_zobraz"].Rows[x].ItemArray[0]);
                }
            }

            catch (System.Data.OleDb.OleDbException ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }

        /// <summary>
        /// Works from cApp.StaniceTV in memory rather than the database, listing enabled stations
        /// ordered by WebID.
        /// </summary>
        public void LoadSeznamTVStanicProZobrazeni(System.Windows.Forms.CheckedListBox lstBox) {
            lstBox.Items.Clear();
            // FindAll returns a new list, so sorting it leaves cApp.StaniceTV in its original
            // order.
            var _list = cApp.StaniceTV.FindAll(_st => _st.Enabled);
            // Sorting by WebID makes the CheckedListBox order independent of the user's Order.
            _list.Sort(delegate(cStaniceTV p1, cStaniceTV p2) { return p1.WebID.CompareTo(p2.WebID); });

            foreach (cStaniceTV listItem in _list) {
                lstBox.Items.Add(listItem.Nazev);
            }
        }

        /// <summary>
        /// Stores each list item's index as poradi for the row with the same name. Example: the
        /// third item gets 2. A failing row is logged and the loop goes on with the next item.
        /// </summary>
        public void SaveSeznamTVStanicProZobrazeni(System.Windows.Forms.ListBox lstBox) {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            cmd.Connection = cApp.Data.myConn;

            // The loop index itself is the stored order, so the first item is 0.
            for (int i = 0; i < lstBox.Items.Count; i++) {
                try {
                    cmd.CommandText = "UPDATE stanice_tv_zobraz SET poradi=@poradi WHERE nazev=@nazev";
                    cmd.Parameters.Add("@poradi", System.Data.OleDb.OleDbType.Integer);
                    cmd.Parameters["@poradi"].Value = i;
                    cmd.Parameters.Add("@nazev", System.Data.OleDb.OleDbType.VarChar);
                    // Rows are matched by display name, so two stations with the same name both
                    // receive the last index written.
                    cmd.Parameters["@nazev"].Value = lstBox.Items[i];
                    cmd.ExecuteNonQuery();
                }

                catch (System.Data.OleDb.OleDbException ex) {
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                }
            }
        }

        /// <summary>
        /// Defaults to the cinema tables.
        /// </summary>
        public bool ExistujeKinoProgram(string idProgramu) {
            return ExistujeKinoProgram(idProgramu, "kina");
        }

        /// <summary>
        /// Tells whether tabulka plus "program" holds a row with this id_web_program. Errors are
        /// logged and reported as false.
        /// </summary>
        public bool ExistujeKinoProgram(string idProgramu, string tabulka) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The table name is joined into the SQL; the id goes in as a parameter.
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT COUNT(*) FROM " + tabulka + "program WHERE id_web_program=@id_web_program", _sql.Conn);
                _cmd.Parameters.Add("@id_web_program", System.Data.SqlDbType.NVarChar).Value = idProgramu;

                if ((int)_cmd.ExecuteScalar() > 0)
                    return true;

                else
                    return false;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načtení tabulk radia stanic"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Checks program_tv on the shared OleDb connection for this id_web. Errors are logged and
        /// reported as false.
        /// </summary>
        public bool ExistujeTVPorda(string idWebPoradu) {
            try {
                string _sql = @"SELECT COUNT(*) FROM program_tv WHERE id_web=@id_web";
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(_sql, myConn);
                _cmd.Parameters.Add("@id_web", System.Data.OleDb.OleDbType.VarChar);
                _cmd.Parameters["@id_web"].Value = idWebPoradu;

                if ((int)_cmd.ExecuteScalar() > 0)
                    return true;

                else
                    return false;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načtení tabulk radia stanic"));
            }

            return false;
        }

        /// <summary>
        /// Inserts or updates each radio programme in program_ra on the shared OleDb connection,
        /// matched by id_web. One exception ends the whole loop, so later items are skipped, and it
        /// is logged. Its result is true even then.
        /// </summary>
        public bool AktualizujRadiaStanice(System.Collections.ArrayList staniceRadia) {
            try {
                ZmenaStavu("update_ra_stanic_start");
                string _sql = "";

                // Each item first gets a COUNT query to choose between UPDATE and INSERT.
                foreach (cPolozkaPoradRadia porad in staniceRadia) {
                    _sql = @"SELECT COUNT(*) FROM program_ra WHERE id_web=@idweb";
                    System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand(_sql, myConn);
                    _cmd.Parameters.Add("@idweb", System.Data.OleDb.OleDbType.BigInt);
                    _cmd.Parameters["@idweb"].Value = porad.Id;

                    if ((int)_cmd.ExecuteScalar() > 0) {
                        _sql = "UPDATE program_ra SET casOd=@casOd,casDo=@casDo,tv=@tv,nazev=@nazev,info1=@info1,info2=@info2,obr1=@obr1,obr2=@obr2,link=@link,typ=@typ,datum=@datum,skutecny_od=@skutecny_od,skutecny_do=@skutecny_do "
                           + " WHERE id_web=@id_web";
                        // OleDb binds by position, so @id_web of the WHERE is added last.
                        _cmd = new System.Data.OleDb.OleDbCommand(_sql, myConn);
                        _cmd.Parameters.Add("@casOd", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@casOd"].Value = porad.CasOd;
                        _cmd.Parameters.Add("@casDo", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@casDo"].Value = porad.CasDo;
                        _cmd.Parameters.Add("@tv", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@tv"].Value = porad.Stanice;
                        _cmd.Parameters.Add("@nazev", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@nazev"].Value = porad.Nazev;
                        _cmd.Parameters.Add("@info1", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@info1"].Value = porad.Info1;
                        _cmd.Parameters.Add("@info2", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@info2"].Value = porad.Info2;
                        _cmd.Parameters.Add("@obr1", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@obr1"].Value = porad.Obr1;
                        _cmd.Parameters.Add("@obr2", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@obr2"].Value = porad.Obr2;
                        _cmd.Parameters.Add("@link", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@link"].Value = porad.Link;
                        _cmd.Parameters.Add("@typ", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@typ"].Value = porad.Typ;
                        _cmd.Parameters.Add("@datum", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@datum"].Value = porad.Datum;
                        _cmd.Parameters.Add("@skutecny_od", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@skutecny_od"].Value = porad.SkutecnyOd;
                        _cmd.Parameters.Add("@skutecny_do", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@skutecny_do"].Value = porad.SkutecnyDo;
                        _cmd.Parameters.Add("@id_web", System.Data.OleDb.OleDbType.BigInt);
                        _cmd.Parameters["@id_web"].Value = porad.Id;
                        _cmd.ExecuteScalar();
                    }

                    else {
                        // The parameters are added in the same order as the column list, as
                        // positional OleDb binding requires.
                        _sql = "INSERT INTO program_ra (id_web,casOd,casDo,tv,nazev,info1,info2,obr1,obr2,link,typ,datum,skutecny_od,skutecny_do) " + "VALUES(@id_web,@casOd,@casDo,@tv,@nazev,@info1,@info2,@obr1,@obr2,@link,@typ,@datum,@skutecny_od,@skutecny_do)";
                        _cmd = new System.Data.OleDb.OleDbCommand(_sql, myConn);
                        _cmd.Parameters.Add("@id_web", System.Data.OleDb.OleDbType.BigInt);
                        _cmd.Parameters["@id_web"].Value = porad.Id;
                        _cmd.Parameters.Add("@casOd", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@casOd"].Value = porad.CasOd;
                        _cmd.Parameters.Add("@casDo", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@casDo"].Value = porad.CasDo;
                        _cmd.Parameters.Add("@tv", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@tv"].Value = porad.Stanice;
                        _cmd.Parameters.Add("@nazev", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@nazev"].Value = porad.Nazev;
                        _cmd.Parameters.Add("@info1", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@info1"].Value = porad.Info1;
                        _cmd.Parameters.Add("@info2", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@info2"].Value = porad.Info2;
                        _cmd.Parameters.Add("@obr1", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@obr1"].Value = porad.Obr1;
                        _cmd.Parameters.Add("@obr2", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@obr2"].Value = porad.Obr2;
                        _cmd.Parameters.Add("@link", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@link"].Value = porad.Link;
                        _cmd.Parameters.Add("@typ", System.Data.OleDb.OleDbType.VarChar);
                        _cmd.Parameters["@typ"].Value = porad.Typ;
                        _cmd.Parameters.Add("@datum", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@datum"].Value = porad.Datum;
                        _cmd.Parameters.Add("@skutecny_od", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@skutecny_od"].Value = porad.SkutecnyOd;
                        _cmd.Parameters.Add("@skutecny_do", System.Data.OleDb.OleDbType.Date);
                        _cmd.Parameters["@skutecny_do"].Value = porad.SkutecnyDo;
                        _cmd.ExecuteScalar();
                    }
                }

                // Not raised when the loop stops on an exception.
                ZmenaStavu("update_ra_stanic_stop");
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načtení tabulk radia stanic"));
            }

            // Callers cannot tell success from a logged failure by this result.
            return true;
        }

        /// <summary>
        /// Inserts or updates each TV programme in ProgramTV by WebID, then replaces its OdkazyTV
        /// links. Each item has its own try, so one bad item is logged with its id and name while
        /// the others go on. Its result is true even when items failed.
        /// </summary>
        public bool AktualizujTVStanice(System.Collections.Generic.List<cPolozkaPoradTV> staniceTV) {
            SqlString _sql = new SqlString();
            string _sqls = "";

            try {
                _sql.Open();

                // A failure on one item does not roll back the items already written, since no
                // transaction is used.
                foreach (cPolozkaPoradTV porad in staniceTV) {
                    try {
                        _sqls = @"SELECT COUNT(*) FROM ProgramTV WHERE [WebID]=@WebID";
                        var _cmd = new System.Data.SqlServerCe.SqlCeCommand(_sqls, _sql.Conn);
                        _cmd.Parameters.Add("@WebID", System.Data.OleDb.OleDbType.BigInt);
                        _cmd.Parameters["@WebID"].Value = porad.Id;

                        // The COUNT result chooses between UPDATE and INSERT for this WebID.
                        if ((int)_cmd.ExecuteScalar() > 0) {
                            _sqls = @"UPDATE [ProgramTV] SET nazev_orig=@nazev_orig, casOd=@casOd,casDo=@casDo,tv=@tv,nazev=@nazev,info1=@info1,
                                    info2=@info2,stdz=@stdz,obr1=@obr1,obr2=@obr2,link=@link,typ=@typ,hodnoceni=@hodnoceni,showview=@showview,
                                    datum=@datum,skutecny_od=@skutecny_od,skutecny_do=@skutecny_do,FilmID=@FilmID  WHERE WebID=@WebID";
                            _cmd = new System.Data.SqlServerCe.SqlCeCommand(_sqls, _sql.Conn);
                            _cmd.Parameters.Add("@WebID", System.Data.SqlDbType.BigInt);
                            _cmd.Parameters["@WebID"].Value = porad.Id;
                            _cmd.Parameters.Add("@casOd", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@casOd"].Value = porad.CasOd;
                            _cmd.Parameters.Add("@casDo", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@casDo"].Value = porad.CasDo;
                            _cmd.Parameters.Add("@tv", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@tv"].Value = porad.Stanice;
                            _cmd.Parameters.Add("@nazev", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@nazev"].Value = porad.Nazev;
                            _cmd.Parameters.Add("@info1", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@info1"].Value = porad.Info1;
                            _cmd.Parameters.Add("@info2", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@info2"].Value = porad.Info2;
                            _cmd.Parameters.Add("@stdz", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@stdz"].Value = porad.STDZ;
                            _cmd.Parameters.Add("@obr1", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@obr1"].Value = porad.Obr1;
                            _cmd.Parameters.Add("@obr2", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@obr2"].Value = porad.Obr2;
                            _cmd.Parameters.Add("@link", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@link"].Value = porad.Link;
                            _cmd.Parameters.Add("@typ", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@typ"].Value = porad.Typ;
                            _cmd.Parameters.Add("@hodnoceni", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@hodnoceni"].Value = porad.Hodnoceni;
                            _cmd.Parameters.Add("@showview", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@showview"].Value = porad.ShowView;
                            _cmd.Parameters.Add("@datum", System.Data.SqlDbType.DateTime);
                            _cmd.Parameters["@datum"].Value = porad.Datum;
                            _cmd.Parameters.Add("@skutecny_od", System.Data.SqlDbType.DateTime);
                            _cmd.Parameters["@skutecny_od"].Value = porad.SkutecnyOd;
                            _cmd.Parameters.Add("@skutecny_do", System.Data.SqlDbType.DateTime);
                            _cmd.Parameters["@skutecny_do"].Value = porad.SkutecnyDo;
                            _cmd.Parameters.Add("@nazev_orig", System.Data.SqlDbType.NVarChar);
                            _cmd.Parameters["@nazev_orig"].Value = porad.NazevOriginal;
                            _cmd.Parameters.Add("@FilmID", System.Data.SqlDbType.BigInt);
                            _cmd.Parameters["@FilmID"].Value = porad.FilmID;
                            _cmd.ExecuteNonQuery();
                        }

                        else {
                            _sqls = @"INSERT INTO ProgramTV (WebID,casOd,casDo,tv,nazev,info1,info2,stdz,obr1,obr2,link,typ,hodnoceni,showview,datum,skutecny_od,skutecny_do,nazev_orig,FilmID)" +
                            " VALUES(@WebID,@casOd,@casDo,@tv,@nazev,@info1,@info2,@stdz,@obr1,@obr2,@link,@typ,@hodnoceni,@showview,@datum,@skutecny_od,@skutecny_do,@nazev_orig,@FilmID)";
                            _cmd = new System.Data.SqlServerCe.SqlCeCommand(_sqls, _sql.Conn);
                            _cmd.Parameters.Add("@WebID", System.Data.OleDb.OleDbType.BigInt);
                            _cmd.Parameters["@WebID"].Value = porad.Id;
                            _cmd.Parameters.Add("@casOd", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@casOd"].Value = porad.CasOd;
                            _cmd.Parameters.Add("@casDo", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@casDo"].Value = porad.CasDo;
                            _cmd.Parameters.Add("@tv", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@tv"].Value = porad.Stanice;
                            _cmd.Parameters.Add("@nazev", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@nazev"].Value = porad.Nazev;
                            _cmd.Parameters.Add("@info1", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@info1"].Value = porad.Info1;
                            _cmd.Parameters.Add("@info2", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@info2"].Value = porad.Info2;
                            _cmd.Parameters.Add("@stdz", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@stdz"].Value = porad.STDZ;
                            _cmd.Parameters.Add("@obr1", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@obr1"].Value = porad.Obr1;
                            _cmd.Parameters.Add("@obr2", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@obr2"].Value = porad.Obr2;
                            _cmd.Parameters.Add("@link", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@link"].Value = porad.Link;
                            _cmd.Parameters.Add("@typ", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@typ"].Value = porad.Typ;
                            _cmd.Parameters.Add("@hodnoceni", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@hodnoceni"].Value = porad.Hodnoceni;
                            _cmd.Parameters.Add("@showview", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@showview"].Value = porad.ShowView;
                            _cmd.Parameters.Add("@datum", System.Data.OleDb.OleDbType.Date);
                            _cmd.Parameters["@datum"].Value = porad.Datum;
                            _cmd.Parameters.Add("@skutecny_od", System.Data.OleDb.OleDbType.Date);
                            _cmd.Parameters["@skutecny_od"].Value = porad.SkutecnyOd;
                            _cmd.Parameters.Add("@skutecny_do", System.Data.OleDb.OleDbType.Date);
                            _cmd.Parameters["@skutecny_do"].Value = porad.SkutecnyDo;
                            _cmd.Parameters.Add("@link_recenze", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@link_recenze"].Value = porad.LinkRecenze;
                            _cmd.Parameters.Add("@link_trailer", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@link_trailer"].Value = porad.LinkTrailer;
                            _cmd.Parameters.Add("@nazev_orig", System.Data.OleDb.OleDbType.VarChar);
                            _cmd.Parameters["@nazev_orig"].Value = porad.NazevOriginal;
                            _cmd.Parameters.Add("@FilmID", System.Data.SqlDbType.BigInt);
                            _cmd.Parameters["@FilmID"].Value = porad.FilmID;
                            _cmd.ExecuteNonQuery();
                        }

                        // The parameters of the upsert are dropped so that the link statements
                        // carry only @typ and @url.
                        _cmd.Parameters.Clear();
                        // Links are replaced, not merged: all stored links for the programme are
                        // deleted before the current ones are inserted.
                        _cmd.CommandText = "DELETE FROM OdkazyTV WHERE [fkWebID]=" + porad.Id.ToString();
                        _cmd.ExecuteNonQuery();
                        _cmd.Parameters.Add("@typ", System.Data.SqlDbType.NVarChar).Value = "";
                        _cmd.Parameters.Add("@url", System.Data.SqlDbType.NVarChar).Value = "";

                        // An empty Odkazy list leaves the programme with no links.
                        foreach (cPoradOdkaz od in porad.Odkazy) {
                            _cmd.CommandText = "INSERT INTO OdkazyTV ([fkWebID],typ,url) VALUES (" + porad.Id.ToString() + ",@typ,@url)";
                            // Both values are stored lower-cased, so the case of a URL's path is
                            // not kept.
                            _cmd.Parameters["@typ"].Value = od.Typ.ToString().ToLower();
                            _cmd.Parameters["@url"].Value = od.Url.ToString().ToLower();
                            _cmd.ExecuteNonQuery();
                        }
                    }

                    catch (System.Exception ex) {
                        // The log names the programme id and title so the failing item can be
                        // found.
                        cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba vložení záznamu" + porad.Id + "-" + porad.Nazev));
                    }
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načtení tabulk kina stanic > "));
            }

            // Callers cannot tell complete success from per-item failures by this result.
            return true;
        }

        /// <summary>
        /// Raises ZmenenoIkona with the given state when a handler is attached.
        /// </summary>
        private void ZmenIkonuTray(int stav) {
            if (ZmenenoIkona != null)
                ZmenenoIkona.Invoke(stav);
        }

        /// <summary>
        /// Runs one full refresh: credentials, authorisation, missing type icons, licences,
        /// stations, weather, cinemas, theatres, the download dates and old-day cleanup.
        /// cApp.Stahuji guards against a second run while one is in progress, and the finally block
        /// clears it on every exit.
        /// </summary>
        public void DownloadData() {
            // Returns immediately while a run is in progress; the finally below does not run for
            // this early return.
            if (cApp.Stahuji)
                return;

            cApp.Stahuji = true;

            try {
                cApp.ErrLog.AddDebug(" StahniData-->START ");

                // cApp.povolenoStahovani is checked here and again between steps, so clearing it
                // stops the run at the next check.
                if (!cApp.povolenoStahovani) {
                    cApp.ErrLog.AddDebug(" StahniData-->END, povolenoStahovani=false ");
                    return;
                }

                // Credentials are reread from the settings each time, which lets the case 10 retry
                // below pick up newly saved values.
                cApp.Username = cApp.Data.ConfigGet("username", "");
                cApp.Password = cApp.Data.ConfigGet("password", "");
                cApp.ErrLog.AddDebug(" Kontrola na username: cApp.Username == ''");

                // With no stored user name, the login form is shown. Cancelling sets the icon
                // state and ends the run without authorising.
                if (cApp.Username == "") {
                    cApp.ErrLog.AddDebug(" username=Empty, show frmLogin as dialog");
                    frmLogin _src = new frmLogin();
                    _src.ShowDialog();

                    if (_src.DialogResult == System.Windows.Forms.DialogResult.OK) {
                        cApp.Data.ConfigSet("username", cApp.tmpUsername);
                        cApp.Data.ConfigSet("password", cApp.tmpPassword);
                        cApp.Username = cApp.tmpUsername;
                        cApp.Password = cApp.tmpPassword;
                    }

                    else {
                        // Return from inside try; finally still clears cApp.Stahuji.
                        cApp.frmConsoleRef.StavIkony = 3;
                        return;
                    }
                }

                cApp.ErrLog.AddDebug(" username='" + cApp.Username + "'");
                cApp.Data.ZmenaStavu("provadim_autorizaci");
                cApp.frmConsoleRef.StavIkony = 4;
                string chyba;
                // One Autorization object is kept across loop passes so that zmenaIDH set in case
                // 6 reaches the next GetAutorizace call.
                Autorization _data = new Autorization();

                // Runs at least once because autorizaceKomplet starts false on a new object.
                while (!_data.autorizaceKomplet) {
                    if (!cApp.povolenoStahovani) {
                        return;
                    }

                    cApp.frmConsoleRef.StavIkony = 4;
                    // Set true before each attempt, so the loop ends after one pass unless case 6
                    // resets it when the user agrees.
                    _data.autorizaceKomplet = true;

                    if (_data.GetAutorizace()) {
                        cApp.Data.ZmenaStavu("autorizace_ok");
                        // The setting lists type codes as one character each. Example: "ab"
                        // downloads a.gif and then b.gif into cApp.PathPicturesTypy.
                        string _chybiTypy = cApp.Data.ConfigGet("chybi_typy");
                        string _typ = "";

                        cDownload _down = new cDownload();

                        // Download results are not checked, and the setting is cleared below
                        // either way.
                        while (_chybiTypy.Length > 0) {
                            _typ = _chybiTypy.Substring(0, 1);
                            _chybiTypy = _chybiTypy.Substring(1);

                            _down.GetUrlToFile(cApp.PICTURE_TYPY_DOWN_ADRESS + _typ + ".gif",
                                cApp.PathPicturesTypy + _typ + ".gif");
                        }

                        _down = null;
                        // Cleared after the loop so the same codes are not fetched on the next
                        // run.
                        cApp.Data.ConfigSet("chybi_typy", "");
                        // Stored before the station and venue steps so the licence table is up to
                        // date when they run.
                        cApp.Data.ZpracujLicence(_data.licence);

                        cApp.Data.ZmenaStavu("zpracovani_licence");
                        // Weather and venues are processed in fixed order after stations; only the
                        // cancellation flag can stop the sequence between them.
                        bool _res1 = cApp.Data.KontrolaTVStanic(_data.staniceTV);
                        chyba = _res1.ToString();
                        cApp.Log.AddLog("KontrolaTVStanic=" + chyba);

                        bool _res = cApp.Data.KontrolaPocasi( _data.pocasi);
                        chyba = _res.ToString();
                        cApp.Log.AddLog("KontrolaPocasi=" + chyba);

                        // Checked between steps so a request to stop takes effect before the next
                        // table update.
                        if (!cApp.povolenoStahovani)
                            return;

                        _res = KontrolaSeznamuKultura(_data.staniceKina, "kina");
                        chyba = _res.ToString();
                        cApp.Log.AddLog("KontrolaSeznamuKin=" + chyba);

                        if (!cApp.povolenoStahovani)
                            return;

                        chyba = KontrolaSeznamuKultura(_data.staniceDivadla, "divadla").ToString();
                        cApp.Log.AddLog("KontrolaSeznamuDivadla=" + chyba);

                        if (!cApp.povolenoStahovani)
                            return;

                        // Subscribers are notified only after stations, weather, cinemas and
                        // theatres have all been processed.
                        cApp.Data.ZmenaAutorizace();

                        // Receives the authorisation result before the download dates are stored.
                        cDataDownload _ddown = new cDataDownload(_data);
                        cApp.frmConsoleRef.StavIkony = 1;
                        // Stores as ticks the time before which no new download is due. Example:
                        // PocketHodinCoNestahovat 12 at 10:00 stores the ticks for 22:00 the same
                        // day. MohuStahovat reads this value.
                        cApp.Data.ConfigSet("datum_down", System.DateTime.Now.AddHours(cApp.PocetHodinCoNestahovat).Ticks.ToString());
                        cApp.Data.ConfigSet("datum_old_down", System.DateTime.Now.Ticks.ToString());
                        chyba = null;

                        // Old programme days are removed after a successful pass only.
                        cApp.Data.DeleteStareDny();
                    }

                    else {
                        // Every failed authorisation sets the icon state first; the error code
                        // then chooses the extra handling.
                        cApp.frmConsoleRef.StavIkony = 3;

                        // Codes 7, 8, 9 and any code not listed do nothing beyond the icon state.
                        switch (_data.errorNo) {
                            case 7:
                                break;
                            case 8:
                                break;
                            case 9:
                                break;
                            // Code 5 shows the localized key error and sets the matching state.
                            case 5:
                                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("error_down_klic"));
                                cApp.Data.ZmenaStavu("autorizace_chyba_err_klic");
                                break;
                            // Code 6 asks whether to accept the change. Yes sets zmenaIDH and
                            // clears autorizaceKomplet, so the loop authorises again; No reports
                            // the error.
                            case 6:
                                frmErrorIdh _frm = new frmErrorIdh(_data.pocetZmenIDH);
                                System.Windows.Forms.DialogResult dlgres = _frm.ShowDialog();

                                // Only DialogResult.Yes repeats the authorisation; any other
                                // answer ends the loop.
                                if (dlgres == System.Windows.Forms.DialogResult.Yes) {
                                    _data.zmenaIDH = true;
                                    _data.autorizaceKomplet = false;
                                }

                                else {
                                    _data.zmenaIDH = false;
                                    cApp.Data.ZmenaStavu("autorizace_err_idh");
                                    Function.MessageBoxError(cApp.Lang.GetText("error_down_autorizace"));
                                }

                                break;
                            // Code 10 reports the failed login and shows the login form again. On
                            // OK, the new credentials are saved and a fresh run is started.
                            case 10:
                                Function.MessageBoxError(cApp.Lang.GetText("error_autorization"));
                                var lgF = new frmLogin();
                                lgF.ShowDialog();

                                if (lgF.DialogResult == System.Windows.Forms.DialogResult.OK) {
                                    cApp.Data.ConfigSet("username", cApp.tmpUsername);
                                    cApp.Data.ConfigSet("password", cApp.tmpPassword);
                                    // Cleared before the nested call, which would otherwise stop
                                    // at the cApp.Stahuji guard. The nested run reads the saved
                                    // credentials at its start.
                                    cApp.Stahuji = false;
                                    DownloadData();
                                    return;
                                }

                                break;
                            // Code 22 logs the licence text and offers to open the extension link
                            // with Process.Start when the user answers Yes.
                            case 22:
                                cApp.Log.AddLog("ERROR-LICENCE " + _data.licenceProdlouzeniText);
                                System.Windows.Forms.DialogResult _dr = System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("licence_prodlouzit") + "\r\n" + _data.licenceProdlouzeniText,
                                        "365dní", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);

                                if (_dr == System.Windows.Forms.DialogResult.Yes) {
                                    System.Diagnostics.Process.Start(_data.licenceProdlouzeniLink);
                                }

                                break;
                            // Code 100 only sets the connection-error state.
                            case 100:
                                cApp.Data.ZmenaStavu("chyba_spojeni_ze_serverem");
                                break;
                        }
                    }
                }

                _data = null;
            }

            finally {
                cApp.Stahuji = false;
            }
        }

        /// <summary>
        /// Delegates the check to cJeVseStazeno.
        /// </summary>
        public bool JeVseStazeno() {
            cJeVseStazeno check = new cJeVseStazeno();
            bool v = check.JeVseStazeno();
            return v;
        }

        /// <summary>
        /// Loads the licence row with this name into a Licence object. Without a matching row, or
        /// after an error, a default or partly filled Licence comes back rather than null.
        /// </summary>
        public Licence LoadInfoLicence(string key) {
            Licence _res = new Licence();

            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The fields below are read by column position from SELECT *, so positions 1 to 4
                // of the licence table must hold name, date, link and link text.
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM licence WHERE licence = @licence", _sql.Conn);
                // A null key is sent as empty text, which matches only a row whose licence is
                // empty.
                cmd.Parameters.Add("@licence", System.Data.SqlDbType.NVarChar).Value = key ?? "";
                System.Data.SqlServerCe.SqlCeDataReader _fnc = cmd.ExecuteReader();

                //zpracovat
                while (_fnc.Read()) {
                    // Only the first matching row is used; the break ends the loop after it.
                    _res.Nazev = _fnc.GetString(1);
                    _res.PlatnostDo = _fnc.GetDateTime(2);
                    _res.LicenceLink = _fnc.GetString(3);
                    _res.LicenceText = _fnc.GetString(4);
                    break;
                }

                _fnc.Close();
                return _res;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                return _res;
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Replaces the whole licence table with the received list. There is no transaction, so an
        /// error part way leaves the rows inserted before it, and the error is logged.
        /// </summary>
        private void ZpracujLicence(System.Collections.ArrayList licence) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand();
                cmd.Connection = _sql.Conn;
                // All existing licences are removed before inserting, so licences not sent again
                // disappear.
                cmd.CommandText = "DELETE FROM licence";
                cmd.ExecuteNonQuery();
                Licence lic = null;
                cmd.Parameters.Add("@licence", System.Data.OleDb.OleDbType.Char);
                cmd.Parameters.Add("@datum", System.Data.OleDb.OleDbType.Char);
                cmd.Parameters.Add("@link", System.Data.OleDb.OleDbType.Char);
                cmd.Parameters.Add("@link_text", System.Data.OleDb.OleDbType.Char);

                // Each element must be a Licence; any other type throws and stops the remaining
                // inserts.
                for (int x = 0; x < licence.Count; x++) {
                    lic = (Licence)licence[x];
                    cmd.CommandText = "INSERT INTO licence (licence,datum, link,link_text ) VALUES (@licence,@datum,@link,@link_text)";
                    cmd.Parameters["@licence"].Value = lic.Nazev;
                    cmd.Parameters["@datum"].Value = lic.PlatnostDo;
                    cmd.Parameters["@link"].Value = lic.LicenceLink;
                    cmd.Parameters["@link_text"].Value = lic.LicenceText;
                    cmd.ExecuteNonQuery();
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("ZpracujLicence"));
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Tells whether any date in pole lies less than one day from aktDatum, as measured by
        /// Function.DateDiff with "d".
        /// </summary>
        private bool JeDatumVpoli(System.Collections.ArrayList pole, System.DateTime aktDatum) {
            for (int x = 0; x < pole.Count; x++) {
                // Each element is cast to DateTime; any other type throws InvalidCastException.
                double _rozdil = Function.DateDiff("d", (System.DateTime)pole[x], aktDatum);

                if (System.Math.Abs(_rozdil) < 1) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the WebID of the programme that started earliest among those running now, or
        /// empty text when none is running or on error.
        /// </summary>
        public string PraveHrajiciPoradID() {
            SqlString _sql = new SqlString();
            // The current time is written as year-month-day hour:minute without leading zeros,
            // e.g. 9:05 on 2 March gives "…-3-2 9:5". Minute precision means a programme ending at
            // 9:05:30 still counts at 9:05.
            string _sqll = @"SELECT WebID from programtv" + @" WHERE programtv.skutecny_od <= '" + (System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString()) + @"' AND programtv.skutecny_do >= '" + (System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + " " + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString()) + @"' ORDER BY programtv.skutecny_od ASC";
            string _vysledek = "";
            System.Data.SqlServerCe.SqlCeCommand _cmd;
            System.Data.SqlServerCe.SqlCeDataReader _reader;

            try {
                _sql.Open();
                _cmd = new System.Data.SqlServerCe.SqlCeCommand(_sqll, _sql.Conn);
                _reader = _cmd.ExecuteReader();

                // Only the first row is taken; ORDER BY skutecny_od makes it the earliest start.
                while (_reader.Read()) {
                    _vysledek = _reader["WebID"].ToString();
                    break;
                }

                _reader.Close();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("PraveHrajiciPoradID"));
            }

            finally {
                _sql.CloseConnection();
            }

            return _vysledek;
        }
        #endregion

        #region Práce s poradama
        /// <summary>
        /// Runs the given query with no template item.
        /// </summary>
        public System.Collections.Generic.List<cPolozkaPoradTV> LoadTVStaniceFromDatabase(string sql) {
            return LoadTVStaniceFromDatabase(sql, null);
        }

        /// <summary>
        /// Runs the given query, copying the template's time-zone flag onto each item.
        /// </summary>
        public System.Collections.Generic.List<cPolozkaPoradTV> LoadTVStaniceFromDatabase(string sql, cPolozkaPoradTV defConfig) {
            return LoadTVStaniceFromDatabase(sql, defConfig, null);
        }

        /// <summary>
        /// Loads programme items from a query that must return WebID, datum, casOd, casDo, info1,
        /// info2, link, nazev, hodnoceni, obr1, obr2, showview, tv, stdz and typ. It then sets
        /// Upozorneni on each item that has a future alert whose programme has not ended. Errors
        /// are logged with the query text, and the items read so far are returned.
        /// </summary>
        public System.Collections.Generic.List<cPolozkaPoradTV> LoadTVStaniceFromDatabase(string sql, cPolozkaPoradTV defConfig, System.Data.SqlServerCe.SqlCeCommand cmd) {
            SqlString _sql = new SqlString();

            TimeCounter.Start();
            System.Collections.Generic.List<cPolozkaPoradTV> list = new System.Collections.Generic.List<cPolozkaPoradTV>();
            System.Text.StringBuilder _ids= new System.Text.StringBuilder();
            // Starts the id list with 0 so the IN list below is never empty. Example: ids 12 and
            // 15 give "0,12,15"; no rows gives "0".
            _ids.Append("0");

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(sql);

                // A supplied command replaces the query text entirely; sql is then used only in
                // the error log.
                if (cmd != null)
                    _cmd = cmd;

                // The connection is always set to this method's own SqlString, overwriting any
                // connection on a supplied command.
                _cmd.Connection = _sql.Conn;
                System.Data.SqlServerCe.SqlCeDataReader _ctenar = _cmd.ExecuteReader();
                cPolozkaPoradTV polTV;

                while (_ctenar.Read()) {
                    polTV = new cPolozkaPoradTV();

                    // Only UseAktualTimeZone is copied from the template.
                    if (defConfig != null)
                        polTV.UseAktualTimeZone = defConfig.UseAktualTimeZone;

                    polTV.Id = Function.StringToInt(_ctenar["WebID"].ToString());
                    polTV.Datum = (System.DateTime)_ctenar["datum"];
                    polTV.CasOd = _ctenar["casOd"].ToString();
                    polTV.CasDo = _ctenar["casDo"].ToString();
                    polTV.Info1 = _ctenar["info1"].ToString();
                    polTV.Info2 = _ctenar["info2"].ToString();
                    polTV.Link = _ctenar["link"].ToString();
                    polTV.Nazev = _ctenar["nazev"].ToString();
                    polTV.Hodnoceni = _ctenar["hodnoceni"].ToString();
                    polTV.Obr1 = _ctenar["obr1"].ToString();
                    polTV.Obr2 = _ctenar["obr2"].ToString();
                    polTV.ShowView = _ctenar["showview"].ToString();
                    polTV.Stanice = _ctenar["tv"].ToString();
                    polTV.STDZ = _ctenar["stdz"].ToString();
                    polTV.Typ = _ctenar["typ"].ToString();

                    list.Add(polTV);
                    // Ids come from Function.StringToInt, so the joined list holds only numbers.
                    _ids.Append("," + polTV.Id.ToString());
                }

                _ctenar.Close();
                System.Console.WriteLine("finish " + TimeCounter.Finish());
                TimeCounter.Start();
                // The same command is reused for the alert lookup, replacing any supplied
                // command's text.
                _cmd.CommandText = @"select U.WebId from Upozorneni as U
                                inner join ProgramTV as T on T.webID=U.webId
                                WHERE  T.skutecny_do > GETDATE() and U.datum > GETDATE() and U.WebId IN (" + _ids.ToString() + ")";
                _ctenar = _cmd.ExecuteReader();

                while (_ctenar.Read()) {
                    // Finds the loaded item with the alert's WebID by linear search; an alert
                    // whose id is not loaded is ignored.
                    polTV = list.Find(_st => _st.Id == _ctenar.GetInt64(0)); //nahraje upozorneni

                    if (polTV != null)
                        polTV.Upozorneni = true;
                }

                System.Console.WriteLine("finish " + TimeCounter.Finish());
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba při načteni seznamu TV stanic při vstupu: \r\n" + sql));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Loads one programme with its original title and its links. When no row matches, a new
        /// empty item is returned, and the link query then runs with the same id.
        /// </summary>
        public cPolozkaPoradTV LoadTVporadDetailFromDatabase(int idPoradu) {
            cPolozkaPoradTV polTV = new cPolozkaPoradTV();
            SqlString _sql = new SqlString();
            System.Collections.Generic.List<cPolozkaPoradTV> list = new System.Collections.Generic.List<cPolozkaPoradTV>();

            try {
                _sql.Open();
                // idPoradu is an int, so only digits and a minus sign reach the SQL text.
                string _sqls = "SELECT * FROM programtv " + " WHERE WebID = " + idPoradu;
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_sqls, _sql.Conn);
                System.Data.SqlServerCe.SqlCeDataReader _ctenar = _cmd.ExecuteReader();

                // With several rows for the id, the last one read fills the item.
                while (_ctenar.Read()) {
                    polTV.Id = Function.StringToInt(_ctenar["WebID"].ToString());
                    polTV.Datum = (System.DateTime)_ctenar["datum"];
                    polTV.CasOd = _ctenar["casOd"].ToString();
                    polTV.CasDo = _ctenar["casDo"].ToString();
                    polTV.Info1 = _ctenar["info1"].ToString();
                    polTV.Info2 = _ctenar["info2"].ToString();
                    polTV.Link = _ctenar["link"].ToString();
                    polTV.Nazev = _ctenar["nazev"].ToString();
                    polTV.Hodnoceni = _ctenar["hodnoceni"].ToString();
                    polTV.Obr1 = _ctenar["obr1"].ToString();
                    polTV.Obr2 = _ctenar["obr2"].ToString();
                    polTV.ShowView = _ctenar["showview"].ToString();
                    polTV.Stanice = _ctenar["tv"].ToString();
                    polTV.STDZ = _ctenar["stdz"].ToString();
                    polTV.Typ = _ctenar["typ"].ToString();
                    polTV.NazevOriginal = _ctenar["nazev_orig"].ToString();
                }

                _ctenar.Close();
                // The links are read after the programme reader is closed, because the same
                // command and connection are reused.
                _cmd.CommandText = "select typ,url from odkazytv WHERE fkWebID=" + idPoradu;
                _ctenar = _cmd.ExecuteReader();

                while (_ctenar.Read()) {
                    polTV.Odkazy.Add(new cPoradOdkaz(_ctenar["typ"].ToString(), _ctenar["url"].ToString()));
                }

                _ctenar.Close();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba při načteni seznamu TV stanic při vstupu: \r\n"));
            }

            finally {
                _sql.CloseConnection();
            }

            return polTV;
        }

        /// <summary>
        /// Defaults: sFormularem true, PouzeNastavit false, MazatPriVlozeniZNeup true.
        /// </summary>
        public bool NastavUpozorneni(string idPoradu, string typ) {
            return NastavUpozorneni(idPoradu, typ, true);
        }

        /// <summary>
        /// Defaults PouzeNastavit to false and MazatPriVlozeniZNeup to true.
        /// </summary>
        public bool NastavUpozorneni(string idPoradu, string typ, bool sFormularem) {
            return NastavUpozorneni(idPoradu, typ, sFormularem, false);
        }

        /// <summary>
        /// Defaults MazatPriVlozeniZNeup to true.
        /// </summary>
        public bool NastavUpozorneni(string idPoradu, string typ, bool sFormularem, bool PouzeNastavit) {
            return NastavUpozorneni(idPoradu, typ, sFormularem, PouzeNastavit, true);
        }

        public bool NastavUpozorneni(string idPoradu, string typ, bool sFormularem, bool PouzeNastavit, bool MazatPriVlozeniZNeup) {
			System.Windows.Forms.MessageBox.Show("nastav upozuorněni");
            return true;
        }

        /// <summary>
        /// Returns the logo file name of the station with this name from stanice_tv on the shared
        /// connection, or empty text when there is no row or an error occurs.
        /// </summary>
        public string GetSouborFromLogoStanice(string nazev) {
            try {
                System.Data.OleDb.OleDbCommand _cmd = new System.Data.OleDb.OleDbCommand("SELECT logo FROM stanice_tv WHERE nazev=@nazev", myConn);
                _cmd.Parameters.Add("@nazev", System.Data.OleDb.OleDbType.VarChar);
                _cmd.Parameters["@nazev"].Value = nazev;
                object _scalar = _cmd.ExecuteScalar();

                if (_scalar == null)
                    return "";

                // A NULL logo is DBNull, so the string cast throws and the catch returns empty
                // text.
                return ((string)_scalar).ToString();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                return "";
            }
        }

        /// <summary>
        /// Decides whether a download may start. It returns false once the stored datum_down lies
        /// in an earlier month than now by Function.DateDiff("m"). Otherwise it returns true only
        /// when JeVseStazeno reports that data is missing.
        /// </summary>
        public bool MohuStahovat() {
            System.DateTime _staryDatum = new System.DateTime();
            _staryDatum = new System.DateTime();
            // "0" is the fallback when datum_down is missing or empty, and it parses to the
            // smallest DateTime.
            string _staryDatum_txt = cApp.Data.ConfigGet("datum_down", "0");

            try {
                // The setting holds ticks as written by DownloadData; text that is not a number
                // falls to the fixed fallback date below.
                _staryDatum = new System.DateTime(long.Parse(_staryDatum_txt));
            }

            catch {
                // Either fallback lies far in the past, so the month check below returns false.
                _staryDatum = new System.DateTime(2001, 1, 1);
            }

            // A positive month difference returns false before JeVseStazeno is consulted.
            if (Function.DateDiff("m", _staryDatum, System.DateTime.Now) > 0) { //jeje nový mesic
                cApp.Log.AddDebug("cApp.Data.JeVseStazeno()=FALSE");
                cApp.Log.AddDebug("cGlobalFunkce.DateDiff('m'," + _staryDatum.ToString() + "  , " + System.DateTime.Now.ToString() + "  ) > 0 ", "MohuStahovat()");
                return false;
            }

            // Reached only when the stored date is not in an earlier month than now.
            if (!cApp.Data.JeVseStazeno()) {
                cApp.Log.AddDebug("MohuStahovat=TRUE --> JeVseStazeno() = FALSE ");
                return true;
            }

            cApp.Log.AddDebug("MohuStahovat=FALSE --> JeVseStazeno() = TRUE ");
            return false;
        }

        /// <summary>
        /// Rebuilds alerts created by the regular-alert rules. Each rule's '|'-separated station
        /// list is expanded into one row per station in PravidelneUpozorneniStaniceTemp, then the
        /// embedded UpozorneniPravidelne.sql script runs on the same command. The alert cache is
        /// reloaded afterwards, even when an error was logged.
        /// </summary>
        public void PrepocitejPravidelneUpozorneni() {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = _sql.Conn;

                //smaže temprecords
                _cmd.CommandText = "delete from PravidelneUpozorneniStaniceTemp";
                // The temporary table is emptied first so that only current rules are expanded.
                _cmd.ExecuteNonQuery();

                //načte aktualni
                System.Data.DataSet _ds = new System.Data.DataSet();
                // Only the key and the station list are needed for the expansion.
                _cmd.CommandText = "select pkPravidelneUpozorneni,stanice from PravidelneUpozorneni";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_cmd);
                _adapter.Fill(_ds);
                _cmd.Parameters.Add("@stanice", System.Data.SqlDbType.NVarChar);

                foreach (System.Data.DataRow _dr in _ds.Tables[0].Rows) {
                    // The rule key is joined into the SQL text and the station goes in as a
                    // parameter.
                    _cmd.CommandText = "INSERT INTO PravidelneUpozorneniStaniceTemp (fkPravidelneUpozorneni,stanice) VALUES (" + _dr["pkPravidelneUpozorneni"].ToString() + ", @stanice)";
                    // Example: "A|B" gives two rows, A and B. Empty text gives one row with an
                    // empty station.
                    string[] items = _dr["stanice"].ToString().Split(char.Parse("|"));

                    foreach (string one in items) {
                        _cmd.Parameters["@stanice"].Value = one;
                        _cmd.ExecuteNonQuery();
                    }
                }

                // Cleared so the script's statements run without the @stanice parameter attached.
                _cmd.Parameters.Clear();

                //Update
                {
                    // The script runs through ExecuteSQLScriptFile, so its statements are split on
                    // GO and on semicolons.
                    var sqlScript = Function.LoadFromEmbedded("Belmerio.Data.SQLScript.UpozorneniPravidelne.sql");
                    ExecuteSQLScriptFile(sqlScript, ref _cmd);
                }

            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }

            // Runs outside try, after the connection is closed, on every path.
            LoadUpozorneniCache();
        }

        /// <summary>
        /// Deletes programmes dated up to dnyZpet plus 2 days ago. Example: dnyZpet 7 removes
        /// everything on or before the same time 9 days back. OdkazyTV rows are left in place.
        /// </summary>
        public void DeleteStareDny() {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM programtv WHERE datum <=@datumOd", _sql.Conn);
                // AddDays with -dnyZpet - 2 equals going back dnyZpet plus 2 days.
                System.DateTime _datumOd = System.DateTime.Now.AddDays(-cApp.dnyZpet - 2);
                _cmd.Parameters.Add("@datumOd", _datumOd);
                _cmd.ExecuteNonQuery();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Empties programtv and then OdkazyTV. There is no transaction, so a failure on the second
        /// leaves the first already emptied, and false is returned.
        /// </summary>
        public bool DeleteTvProgram() {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM programtv", _sql.Conn);
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "DELETE FROM OdkazyTV";
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                return false;
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Downloads the list of all available stations and rebuilds StationTVAll from it. Rows in
        /// the response are separated by the character with code 19 and cells by code 18, and only
        /// rows with exactly five cells are stored. Errors are logged, and rows inserted before an
        /// error stay in the table.
        /// </summary>
        public void StahniDostupneStanice() {
            SqlString _sql = new SqlString();

            try {
                cDownload _down = new cDownload();
                // The download happens before the table is emptied, so a failed download leaves
                // the stored list unchanged.
                string data = _down.GetUrl(cApp.SEZNAM_STANIC_SKRIP);
                // Both separators are single characters made from their numeric codes.
                char _charRadek = System.Convert.ToChar(19);
                char _charBunka = System.Convert.ToChar(18);

                // An empty response still empties the table below and inserts nothing.
                string[] _radky = data.Split(_charRadek);
                string[] _split;

                System.Collections.ArrayList _data = new System.Collections.ArrayList();
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = _sql.Conn;
                // Every station row is removed before the new ones are inserted.
                _cmd.CommandText = "DELETE FROM StationTVAll";
                _cmd.ExecuteNonQuery();
                _cmd.Parameters.Add("@nazev", System.Data.SqlDbType.NVarChar);
                _cmd.Parameters.Add("@WebId", System.Data.SqlDbType.BigInt);

                for (int i = 0; i < _radky.Length; i++) {
                    _split = _radky[i].Split(_charBunka);

                    // Cell 1 is the id and cell 2 the name; the other cells are ignored. An id
                    // that is not a number throws and stops the remaining rows.
                    if (_split.Length == 5) {
                        _cmd.CommandText = @"INSERT INTO StationTVAll (nazev,WebId) VALUES (@nazev,@WebId)";
                        _cmd.Parameters["@nazev"].Value = (string)_split[2].ToString();
                        _cmd.Parameters["@WebId"].Value = (int)int.Parse(_split[1]);
                        _cmd.ExecuteNonQuery();
                    }
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }
        }

        #region stahne a zpracuje seznam stanic
        /// <summary>
        /// Fills a ListBox with all available station names ordered by WebId. The list is cleared
        /// first, so it stays empty when the query fails.
        /// </summary>
        public void LoadSeznamTVStanicDostupnych(System.Windows.Forms.ListBox list) {
            SqlString _sql = new SqlString();

            try {
                list.Items.Clear();
                string _select = "SELECT nazev FROM StationTVAll ORDER BY WebId ASC;";
                _sql.Open();
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "tv_stanice_all");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    list.Items.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString());
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Fills the list box with "name(address)" for each cinema ordered by name, and appends
        /// each WebID to listHodnoty.
        /// </summary>
        public void LoadSeznamKin(System.Windows.Forms.ListBox list, System.Collections.ArrayList listHodnoty) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                list.Items.Clear();
                string _select = "SELECT nazev,adresa,webid FROM kinaseznam ORDER BY nazev ASC;";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "tv_stanice_all");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    list.Items.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString() + "(" + _dataSet.Tables[0].Rows[x].ItemArray[1].ToString() + ")");
                    // listHodnoty is appended to, not cleared, so its indexes match the list box
                    // only when it starts empty.
                    listHodnoty.Add(_dataSet.Tables[0].Rows[x].ItemArray[2].ToString());
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Same as LoadSeznamKin for theatres, ordered by name, address and WebID.
        /// </summary>
        public void LoadSeznamDivadel(System.Windows.Forms.ListBox list, System.Collections.ArrayList listHodnoty) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                list.Items.Clear();
                // Sorting on all three columns keeps a fixed order for theatres with the same
                // name.
                string _select = "SELECT nazev,adresa,webid FROM divadlaseznam ORDER BY nazev,adresa,webid ASC;";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "tv_stanice_all");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    list.Items.Add(_dataSet.Tables[0].Rows[x].ItemArray[0].ToString() + "(" + _dataSet.Tables[0].Rows[x].ItemArray[1].ToString() + ")");
                    listHodnoty.Add(_dataSet.Tables[0].Rows[x].ItemArray[2].ToString());
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }
        }
        #endregion

        public string[] LoadSeznamTypuKin() {
            return LoadSeznamTypuKin("kina");
        }

        /// <summary>
        /// Returns the kod values of tabulka plus "typy" ordered by nazev, or an empty array on
        /// error.
        /// </summary>
        public string[] LoadSeznamTypuKin(string tabulka) {
            SqlString _sql = new SqlString();

            try {
                string _select = "SELECT kod FROM " + tabulka + "typy ORDER BY nazev ASC;";
                _sql.Open();
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, tabulka + "_typy");
                // Sized to the row count, so every slot is filled by the loop.
                string[] list = new string[_dataSet.Tables[0].Rows.Count];

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    list[x] = _dataSet.Tables[0].Rows[x].ItemArray[0].ToString();
                }

                return list;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            finally {
                _sql.CloseConnection();
            }

            // Reached only after an error, since success returns inside try.
            return new string[0];
        }
        #endregion

        #region Práce s upozorněními
        /// <summary>
        /// Inserts an alert row and then removes any "do not alert" mark for the same programme. It
        /// returns true when both statements succeed. If the insert works but the delete fails, the
        /// alert stays stored and false is returned.
        /// </summary>
        public bool UpozorneniInsert(cUpozorneni upo) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // WebID, the numeric type from cUpozorneni.GetIntFromType and Type2 are numbers
                // joined into the SQL; the text fields go in as parameters.
                string _qInsert = "INSERT INTO Upozorneni (WebId,[Type],datum,[exec],phone,message, type2) VALUES ("
                    + upo.WebID.ToString() + "," + cUpozorneni.GetIntFromType(upo.Typ).ToString() + ",@datum,@exec,@phone,@message, " + upo.Type2.ToString() + ")";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.Parameters.Add("@datum", System.Data.SqlDbType.DateTime).Value = upo.Date;
                _cmd.Parameters.Add("@exec", System.Data.SqlDbType.NVarChar).Value = upo.ExecProgram;
                _cmd.Parameters.Add("@phone", System.Data.SqlDbType.NVarChar).Value = upo.PhoneNumber;
                _cmd.Parameters.Add("@message", System.Data.SqlDbType.NVarChar).Value = upo.PhoneText;
                _cmd.ExecuteNonQuery();
                _cmd.Parameters.Clear();
                // Adding an alert lifts an earlier UpozorneniNeupozornovat entry for this WebID.
                _cmd.CommandText = "DELETE FROM UpozorneniNeupozornovat WHERE WebID=" + upo.WebID.ToString();
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Tells whether an alert exists with the same WebID, type and exact date. A query error is
        /// logged and reported as true.
        /// </summary>
        public bool UpozorneniExist(cUpozorneni upo) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The date must match exactly, seconds included, for an existing alert to count.
                string _qInsert = "SELECT Count(*) FROM Upozorneni WHERE  WebId=" + upo.WebID.ToString()
                    + " AND [Type]=" + cUpozorneni.GetIntFromType(upo.Typ).ToString() + " AND datum=@datum";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.Parameters.Add("@datum", System.Data.SqlDbType.DateTime).Value = upo.Date;
                int _cou = (int)_cmd.ExecuteScalar();

                if (_cou == 0)
                    return false;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            // Reached both when a row exists and after a logged error.
            return true;
        }

        /// <summary>
        /// Resets the last_kina and last_divadla settings and empties the cinema and theatre
        /// programme, detail and link tables. The venue lists themselves are kept.
        /// </summary>
        public void ClearKina() {
            // The settings are cleared before the tables, through ConfigSet's own connections.
            cApp.Data.ConfigSet("last_kina", "");
            cApp.Data.ConfigSet("last_divadla", "");
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand("", _sql.Conn);
                // There is no transaction, so an error leaves the tables before it already
                // emptied.
                _cmd.CommandText = "delete from KinaPOrady";
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "delete from KinaProgram";
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "delete from KinaPoradyOdkazy";
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "delete from DivadlaPOrady";
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "delete from DivadlaProgram";
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = "delete from DivadlaPoradyOdkazy";
                _cmd.ExecuteNonQuery();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Tells whether any alert exists for this programme, whatever its type or date. A query
        /// error is logged and reported as true.
        /// </summary>
        public bool UpozorneniExistIDPorad(int WebID) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _qInsert = "SELECT Count(*) FROM Upozorneni WHERE  WebId=" + WebID;
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                int _cou = (int)_cmd.ExecuteScalar();

                if (_cou == 0)
                    return false;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            // Reached both when a row exists and after a logged error.
            return true;
        }

        /// <summary>
        /// Deletes one alert by key. It returns true even when no row had that key, and false only
        /// on an error.
        /// </summary>
        public bool UpozorneniDelete(int id) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _qInsert = "DELETE FROM Upozorneni WHERE pkUpozorneni=" + id;
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Deletes the rule and recomputes the regular alerts.
        /// </summary>
        public bool UpozorneniPravidelneDelete(int id) {
            return UpozorneniPravidelneDelete(id, true);
        }

        /// <summary>
        /// Marks a programme as "do not alert" by inserting its WebID. Errors, including any the
        /// table raises for a repeated id, are logged and return false.
        /// </summary>
        public bool NeupozornovatInsert(int idPorad) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _qInsert = "INSERT INTO UpozorneniNeupozornovat (WebID) values (" + idPorad + ")";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("NeupozornovatInsert"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Removes the "do not alert" mark for a programme; true even when there was none.
        /// </summary>
        public bool NeupozornovatDelete(int idPorad) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _qInsert = "DELETE FROM UpozorneniNeupozornovat WHERE WebID=" + idPorad;
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("NeupozornovatDelete"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Deletes one regular-alert rule. When prepocitat is true, PrepocitejPravidelneUpozorneni
        /// runs while this connection is still open and opens its own.
        /// </summary>
        public bool UpozorneniPravidelneDelete(int id, bool prepocitat) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _qInsert = "DELETE FROM PravidelneUpozorneni WHERE pkPravidelneUpozorneni=" + id;
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.ExecuteNonQuery();

                // Callers removing several rules can pass false and recompute once at the end.
                if (prepocitat) {
                    PrepocitejPravidelneUpozorneni();
                }

                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Deletes every alert of the programme whose Type value is 1; alerts of other types stay.
        /// </summary>
        public bool UpozorneniDeletePoradAllRucni(int idPoradu) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The id is an int, so only digits and a minus sign reach the SQL.
                string _qInsert = "DELETE FROM Upozorneni WHERE WebId=" + idPoradu + " AND [Type]=1";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_qInsert, _sql.Conn);
                _cmd.ExecuteNonQuery();
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("InsertUpoorneni"));
            }

            finally {
                _sql.CloseConnection();
            }

            return false;
        }

        /// <summary>
        /// Returns the WebIDs that have a future alert on a programme that has not ended and whose
        /// Datum equals denPoradu exactly, time part included. A programme with two alerts appears
        /// twice.
        /// </summary>
        public System.Collections.Generic.List<string> LoadSeznamIdPoraduNaUpozorneni(System.DateTime denPoradu) {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // Both GETDATE conditions drop alerts already due and programmes already over.
                string _select = @" select U.WebId from Upozorneni as U
                                inner join ProgramTV as T on T.webID=U.webId
                                WHERE  T.skutecny_do > GETDATE() and U.datum > GETDATE() AND T.Datum=@datum";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                _adapter.SelectCommand.Parameters.Add("@datum", denPoradu);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "upo");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    // Ids are returned as text in query order.
                    list.Add(_dataSet.Tables[0].Rows[x]["WebId"].ToString());
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Returns the future alerts of one programme, earliest first, provided the programme has
        /// not ended. Type2 is not loaded into the items.
        /// </summary>
        public System.Collections.Generic.List<cUpozorneni> LoadSeznamUpozorneniProPorad(int idPoradu) {
            System.Collections.Generic.List<cUpozorneni> list = new System.Collections.Generic.List<cUpozorneni>();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The int id is joined into the SQL text.
                string _select = @"select U.pkUpozorneni,U.datum,U.webId,U.[exec],U.[type],U.phone,U.message,U.fkPravidelneUpozorneni from Upozorneni as U
                                inner join ProgramTV as T on T.webID=U.webId
                                WHERE U.WebID=" + idPoradu + @" AND T.skutecny_do > GETDATE()  and U.datum > GETDATE()  order by U.datum asc";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "upo");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    cUpozorneni _up = new cUpozorneni();
                    _up.Date = (System.DateTime)_dataSet.Tables[0].Rows[x]["datum"];
                    _up.WebID = int.Parse(_dataSet.Tables[0].Rows[x]["webId"].ToString());
                    _up.Typ = cUpozorneni.GetTypFromInt(int.Parse(_dataSet.Tables[0].Rows[x]["type"].ToString()));
                    _up.ExecProgram = _dataSet.Tables[0].Rows[x]["exec"].ToString();
                    _up.PhoneNumber = _dataSet.Tables[0].Rows[x]["phone"].ToString();
                    _up.PhoneText = _dataSet.Tables[0].Rows[x]["message"].ToString();
                    _up.pkUpozorneni = int.Parse(_dataSet.Tables[0].Rows[x]["pkUpozorneni"].ToString());
                    // An alert created by hand has no rule key; DBNull is stored as 0.
                    _up.FkPravidelneID = _dataSet.Tables[0].Rows[x]["fkPravidelneUpozorneni"] == System.DBNull.Value ? 0 : int.Parse(_dataSet.Tables[0].Rows[x]["fkPravidelneUpozorneni"].ToString());
                    list.Add(_up);
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Maps a programme type index to its localized name: 0 gives empty text, 1 to 6 give the
        /// names, anything else gives the number as text. Example: 9 gives "9".
        /// </summary>
        public string TypPoraduPodleIndexu(int idx) {
            if (idx == 0) return "";

            if (idx == 1) {
                return cApp.Lang.GetText("select_dokument");
            }

            if (idx == 2) {
                return cApp.Lang.GetText("select_film");
            }

            if (idx == 3) {
                return cApp.Lang.GetText("select_serial");
            }

            if (idx == 4) {
                return cApp.Lang.GetText("select_sport");
            }

            if (idx == 5) {
                return cApp.Lang.GetText("select_zabava");
            }

            if (idx == 6) {
                return cApp.Lang.GetText("select_zpravy");
            }

            // Unknown indexes fall through to their digits.
            return idx.ToString();
        }

        /// <summary>
        /// Returns all regular-alert rules with an added TypString column and a display form of
        /// Stanice. The changes stay in the DataSet; nothing is written back.
        /// </summary>
        public System.Data.DataSet LoadPravidelneUpozorneni() {
            System.Data.DataSet _res = new System.Data.DataSet();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _select = "select * FROM [PravidelneUpozorneni]";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                _adapter.Fill(_res, "upozorneni");
                // Added after Fill so each row can receive the localized type name below.
                _res.Tables[0].Columns.Add("TypString", typeof(string));

                foreach (System.Data.DataRow _row in _res.Tables[0].Rows) {
                    _row["TypString"] = TypPoraduPodleIndexu(int.Parse(_row["typPoradu"].ToString()));
                    // Commas are removed first, then '|' becomes a comma. Example: "A|B" gives
                    // "A,B", and "A,1|B" gives "A1,B".
                    _row["Stanice"] = _row["Stanice"].ToString().Replace(",", "").Replace("|", ",");
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return _res;
        }

        /// <summary>
        /// Empties the SMSLog table; errors are logged only.
        /// </summary>
        public void SMSLogDelete() {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _select = "DELETE FROM [SMSLog]";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(_select, _sql.Conn);
                _cmd.ExecuteNonQuery();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("SMSLogDelete"));
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the SMSLog table; an empty DataSet after an error.
        /// </summary>
        public System.Data.DataSet LoadSMSLog() {
            System.Data.DataSet _res = new System.Data.DataSet();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                string _select = "select * FROM [SMSLog]";
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                _adapter.Fill(_res, "SMSLog");
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("LoadSMSLog"));
            }

            finally {
                _sql.CloseConnection();
            }

            return _res;
        }

        /// <summary>
        /// Nastavi v  scForms instanci typ poradu atp
        /// </summary>
        public void SetSearchControl(forms.Modules.frmHledej frmHledej, int idUpozorneniPravidelne) {
            // Calls the full overload without a minutes text box.
            SetSearchControl(frmHledej, idUpozorneniPravidelne, null);
        }

        /// <summary>
        /// Loads one regular-alert rule into the search form: search text, the three checkboxes,
        /// ChcVlastni, type and station combos, the minutes box and the ticked stations. A database
        /// error is shown in a message box.
        /// </summary>
        public void SetSearchControl(forms.Modules.frmHledej frmHledej, int idUpozorneniPravidelne, System.Windows.Forms.TextBox txtSearch) {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The columns are read by position below: 0 text, 1–3 and 7 flags, 4 type index, 5
                // station list, 6 station index, 8 minutes.
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand(@"select SearchText,InName,InInfo1,InInfo2,typPoradu,Stanice,IndexStanice,ChcVlastni,Minuty from PravidelneUpozorneni WHERE pkPravidelneUpozorneni=" + idUpozorneniPravidelne, _sql.Conn);
                System.Data.SqlServerCe.SqlCeDataReader _datar = _cmd.ExecuteReader();

                while (_datar.Read()) {
                    // GetString and GetBoolean throw on NULL values, which ends the load through
                    // the catch.
                    frmHledej.txtSearchText.Text = _datar.GetString(0);
                    frmHledej.chcNazev.Checked = _datar.GetBoolean(1);
                    frmHledej.chcPopis.Checked = _datar.GetBoolean(2);
                    frmHledej.chcPopis2.Checked = _datar.GetBoolean(3);
                    frmHledej.chcVlastni.Checked = _datar.GetBoolean(7);

                    // Zkontrolovani jestli existuji hodnoty v comboboxech
                    try {
                        // An index outside a combo's range throws and is ignored, leaving the
                        // combos partly set.
                        frmHledej.cmbTyp.SelectedIndex = _datar.GetInt32(4);
                        frmHledej.cmbVyberStanic.SelectedIndex = _datar.GetInt32(6);
                    }

                    catch {
                    }

                    if (txtSearch != null) {
                        // A NULL Minuty shows as "0".
                        txtSearch.Text = _datar.IsDBNull(8) ? "0" : _datar.GetInt32(8).ToString();
                    }

                    // The stored list is split on '|', and station items are matched by their
                    // text.
                    string[] _items = _datar.GetString(5).Split(char.Parse("|"));
                    int i;

                    // Every item is set explicitly, so ticks left from an earlier rule are
                    // cleared.
                    for (i = 0; i < frmHledej.lstStanice.Items.Count; i++) {
                        if (System.Array.IndexOf(_items, frmHledej.lstStanice.Items[i].ToString()) > -1) {
                            frmHledej.lstStanice.SetItemChecked(i, true);
                        }

                        else {
                            frmHledej.lstStanice.SetItemChecked(i, false);
                        }
                    }
                }

                _datar.Close();
            }

            catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("error_data_svatky") + "\n" + ex.Message);
            }

            finally {
                _sql.CloseConnection();
            }
        }
        #endregion

        #region Práce s uživatelským nastavením při přechodu na vyšší verzi
        /// <summary>
        /// Writes Display and a 1-based position as Order for cinemas and theatres from one
        /// combined list. The counter is shared, so [cinema A, theatre B, cinema C] gives A=1, B=2,
        /// C=3. There is no transaction; a failure logs and returns false with earlier rows already
        /// updated.
        /// </summary>
        public bool UpdateKulturaOrder(System.Collections.Generic.List<cKulturniZarizeni> zarizeni) {
            SqlString _sql = new SqlString();
            System.Data.SqlServerCe.SqlCeCommand _cmd;
            int _poradi;

            try {
                _sql.Open();
                _cmd = new System.Data.SqlServerCe.SqlCeCommand("");
                _cmd.Connection = _sql.Conn;
                _cmd.Parameters.Add("@Display", System.Data.SqlDbType.Bit);
                _cmd.Parameters.Add("@order", System.Data.SqlDbType.Int);
                _cmd.Parameters.Add("@WebID", System.Data.SqlDbType.NVarChar);

                // Counts across both venue types, matching the combined list
                // LoadSeznamKulturniZarizeni returns.
                _poradi = 0;

                foreach (cKulturniZarizeni station in zarizeni) {
                    _poradi++;

                    // The venue type picks the table to update.
                    if (station.Typ == TypKultury.divadla) {
                        _cmd.CommandText = "UPDATE DivadlaSeznam SET Display=@Display, [Order]=@order WHERE WebID=@WebID";
                    }

                    else if (station.Typ == TypKultury.kina) {
                        _cmd.CommandText = "UPDATE KinaSeznam SET Display=@Display, [Order]=@order WHERE WebID=@WebID";
                    }

                    _cmd.Parameters["@Display"].Value = station.Display;
                    _cmd.Parameters["@order"].Value = _poradi;
                    _cmd.Parameters["@WebID"].Value = station.WebID;
                    _cmd.ExecuteNonQuery();
                }

                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
                return false;
            }

            finally {
                _sql.CloseConnection();
            }
        }

        /// <summary>
        /// Returns all cinemas followed by all theatres, each group in Order then WebID order, with
        /// PocetZaznamu set to the number of programme rows for the venue. After an error, the
        /// items read so far are returned.
        /// </summary>
        internal System.Collections.Generic.List<cKulturniZarizeni> LoadSeznamKulturniZarizeni() {
            System.Collections.Generic.List<cKulturniZarizeni> list = new System.Collections.Generic.List<cKulturniZarizeni>();
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                // The count command below runs on the same connection while the adapter's results
                // are already held in the DataSet.
                string _select = "select WebID,Display,[Order],Nazev, Adresa,Obec,PSC,Okres,Telefon from KinaSeznam ORDER BY [Order], [WebID]";
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = _sql.Conn;
                _cmd.Parameters.Add("@id_web_kina", System.Data.SqlDbType.NVarChar);
                System.Data.SqlServerCe.SqlCeDataAdapter _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                System.Data.DataSet _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "stanice_tv_zobraz");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    cKulturniZarizeni zaznam = new cKulturniZarizeni();
                    zaznam.Nazev = _dataSet.Tables[0].Rows[x]["Nazev"].ToString();
                    zaznam.WebID = _dataSet.Tables[0].Rows[x]["WebID"].ToString();
                    zaznam.Adresa = _dataSet.Tables[0].Rows[x]["Adresa"].ToString();
                    zaznam.Obec = _dataSet.Tables[0].Rows[x]["Obec"].ToString();
                    zaznam.PSC = _dataSet.Tables[0].Rows[x]["PSC"].ToString();
                    zaznam.Okres = _dataSet.Tables[0].Rows[x]["Okres"].ToString();
                    zaznam.Telefon = _dataSet.Tables[0].Rows[x]["Telefon"].ToString();
                    zaznam.Display = (bool)_dataSet.Tables[0].Rows[x]["Display"];
                    zaznam.Order = int.Parse(_dataSet.Tables[0].Rows[x]["Order"].ToString());
                    zaznam.Typ = TypKultury.kina;

                    //spocita programy
                    _cmd.CommandText = "select count(*) from KinaProgram WHERE id_web_kina=@id_web_kina";
                    // The venue's WebID text is the match value for the programme count.
                    _cmd.Parameters["@id_web_kina"].Value = zaznam.WebID;
                    zaznam.PocetZaznamu = (int)_cmd.ExecuteScalar();

                    list.Add(zaznam);
                }

                // The theatre count also filters on id_web_kina, the column name used in
                // DivadlaProgram.
                _select = "select WebID,Display,[Order],Nazev, Adresa,Obec,PSC,Okres,Telefon from DivadlaSeznam ORDER BY [Order], [WebID]";
                _adapter = new System.Data.SqlServerCe.SqlCeDataAdapter(_select, _sql.Conn);
                _dataSet = new System.Data.DataSet();
                _adapter.Fill(_dataSet, "stanice_tv_zobraz");

                for (int x = 0; x < _dataSet.Tables[0].Rows.Count; x++) {
                    cKulturniZarizeni zaznam = new cKulturniZarizeni();
                    zaznam.Nazev = _dataSet.Tables[0].Rows[x]["Nazev"].ToString();
                    zaznam.WebID = _dataSet.Tables[0].Rows[x]["WebID"].ToString();
                    zaznam.Adresa = _dataSet.Tables[0].Rows[x]["Adresa"].ToString();
                    zaznam.Obec = _dataSet.Tables[0].Rows[x]["Obec"].ToString();
                    zaznam.PSC = _dataSet.Tables[0].Rows[x]["PSC"].ToString();
                    zaznam.Okres = _dataSet.Tables[0].Rows[x]["Okres"].ToString();
                    zaznam.Telefon = _dataSet.Tables[0].Rows[x]["Telefon"].ToString();
                    zaznam.Display = (bool)_dataSet.Tables[0].Rows[x]["Display"];
                    zaznam.Order = int.Parse(_dataSet.Tables[0].Rows[x]["Order"].ToString());
                    zaznam.Typ = TypKultury.divadla;

                    //spocita programy
                    _cmd.CommandText = "select count(*) from DivadlaProgram WHERE id_web_kina=@id_web_kina";
                    // Same count as for cinemas, against DivadlaProgram.
                    _cmd.Parameters["@id_web_kina"].Value = zaznam.WebID;
                    zaznam.PocetZaznamu = (int)_cmd.ExecuteScalar();

                    list.Add(zaznam);
                }
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            return list;
        }

        /// <summary>
        /// Applies a configuration document of the shape ExportConfiguration writes: settings, TV
        /// station order and channel, and venue order and display. With displayMessageUpozorneni,
        /// and after the user answers Yes, it replaces all alerts and regular-alert rules and
        /// recomputes them. Both a success message and a failure message are shown, and true is
        /// returned in each case.
        /// </summary>
        public bool ImportConfiguration(System.Xml.XmlDataDocument xml, bool displayMessageUpozorneni) {
            SqlString _sql = new SqlString();
            int _id = 0;
            int _order = 0;
            string _chanel = "";
            bool _display = true;
            string _webID = "";

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = _sql.Conn;
                // Nodes are found by the root element name ExportConfiguration gives its DataSet,
                // followed by the table name.
                System.Xml.XmlNodeList _list = xml.SelectNodes("config365dni/Config");

                //Configs
                foreach (System.Xml.XmlNode _node in _list) {
                    // A node missing ConfigKey or ConfigValue throws NullReferenceException, which
                    // stops the whole import in the outer catch.
                    ConfigSet(_node.SelectSingleNode("ConfigKey").InnerText, _node.SelectSingleNode("ConfigValue").InnerText);
                }

                //StationTV update
                _list = xml.SelectNodes("config365dni/StationTV");

                // Only Order and Chanel of existing stations change; ids not in StationTV update
                // nothing.
                foreach (System.Xml.XmlNode _node in _list) {
                    _cmd.Parameters.Clear();
                    _id = (int)Function.StringToInt(_node.SelectSingleNode("WebID").InnerText);
                    _order = (int)Function.StringToInt(_node.SelectSingleNode("Order").InnerText);
                    _chanel = (string)_node.SelectSingleNode("Chanel").InnerText;
                    // Order and id come from Function.StringToInt, so only numbers reach the SQL
                    // text.
                    _cmd.CommandText = "UPDATE StationTV SET [Order]=" + _order + ", Chanel=@Chanel WHERE WebID=" + _id;
                    _cmd.Parameters.Add("@Chanel", _chanel);
                    _cmd.ExecuteNonQuery();
                }
                
                //Kulturni zarizeni update
                _list = xml.SelectNodes("config365dni/KinaSeznam");

                foreach (System.Xml.XmlNode _node in _list) {
                    _cmd.Parameters.Clear();
                    _webID = _node.SelectSingleNode("WebID").InnerText;
                    _order = (int)Function.StringToInt(_node.SelectSingleNode("Order").InnerText);
                    // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; other text throws
                    // and stops the import.
                    _display = System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("Display").InnerText);
                    _cmd.CommandText = "UPDATE KinaSeznam SET [Order]=" + _order + ", Display=@Display WHERE WebID=@WebId";
                    _cmd.Parameters.Add("@Display", System.Data.SqlDbType.Bit).Value = _display;
                    _cmd.Parameters.Add("@WebId", _webID);
                    _cmd.ExecuteNonQuery();
                }

                //Kulturni zarizeni update
                _list = xml.SelectNodes("config365dni/DivadlaSeznam");

                foreach (System.Xml.XmlNode _node in _list) {
                    _cmd.Parameters.Clear();
                    _webID = _node.SelectSingleNode("WebID").InnerText;
                    _order = (int)Function.StringToInt(_node.SelectSingleNode("Order").InnerText);
                    _display = System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("Display").InnerText);
                    _cmd.CommandText = "UPDATE DivadlaSeznam SET [Order]=" + _order + ", Display=@Display WHERE WebID=@WebId";
                    _cmd.Parameters.Add("@Display", _display);
                    _cmd.Parameters.Add("@WebId", _webID);
                    _cmd.ExecuteNonQuery();
                }

                // Alerts are replaced only when the caller asks and the user answers Yes;
                // otherwise the existing alerts stay.
                if (displayMessageUpozorneni) {
                    if (System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("restore_upozorneni"),
                        cApp.ProgramName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        //upozorneni
                        //vymazat tabulku upozorneni
                        _cmd.Parameters.Clear();
                        // All current alerts are deleted before the imported ones are inserted.
                        // Each insert has its own try, so a bad node is logged and skipped.
                        _cmd.CommandText = "DELETE FROM Upozorneni";
                        _cmd.ExecuteNonQuery();
                        _list = xml.SelectNodes("config365dni/Upozorneni");

                        foreach (System.Xml.XmlNode _node in _list) {
                            try {
                                _cmd.Parameters.Clear();
                                _id = (int)Function.StringToInt(_node.SelectSingleNode("WebID").InnerText);
                                int _exec = (int)Function.StringToInt(_node.SelectSingleNode("type").InnerText);
                                // Type2 is not part of this insert.
                                _cmd.CommandText = "INSERT INTO Upozorneni (WebId, [Type],Datum, [exec],phone,message) VALUES ("
                                + _id + "," + _exec + ",@Datum,@exec,@phone,@message)";
                                _cmd.Parameters.Add("@Datum", System.Xml.XmlConvert.ToDateTime(_node.SelectSingleNode("datum").InnerText));
                                _cmd.Parameters.Add("@exec", _node.SelectSingleNode("exec").InnerText);
                                _cmd.Parameters.Add("@phone", _node.SelectSingleNode("phone").InnerText);
                                _cmd.Parameters.Add("@message", _node.SelectSingleNode("message").InnerText);
                                _cmd.ExecuteNonQuery();
                            }

                            catch (System.Exception ex) {
                                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Import config - Upozorneni"));
                            }
                        }

                        //vymazat tabulku upozorneni
                        _cmd.Parameters.Clear();
                        // Rules are replaced the same way: delete all, then insert each node in
                        // its own try.
                        _cmd.CommandText = "DELETE FROM PravidelneUpozorneni";
                        _cmd.ExecuteNonQuery();
                        _list = xml.SelectNodes("config365dni/PravidelneUpozorneni");

                        foreach (System.Xml.XmlNode _node in _list) {
                            try {
                                _cmd.Parameters.Clear();
                                _cmd.CommandText = @"INSERT INTO [PravidelneUpozorneni] (SearchText,[InName],[InInfo1],[InInfo2],[typPoradu],[stanice],IndexStanice,ChcVlastni,Minuty) VALUES 
                                    (@SearchText,@InName,@InInfo1,@InInfo2,@typPoradu,@stanice,@IndexStanice,@ChcVlastni,@Minuty)";
                                _cmd.Parameters.Add("@SearchText", _node.SelectSingleNode("SearchText").InnerText);
                                _cmd.Parameters.Add("@InName", System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("InName").InnerText));
                                _cmd.Parameters.Add("@InInfo1", System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("InInfo1").InnerText));
                                _cmd.Parameters.Add("@InInfo2", System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("InInfo2").InnerText));
                                _cmd.Parameters.Add("@ChcVlastni", System.Xml.XmlConvert.ToBoolean(_node.SelectSingleNode("ChcVlastni").InnerText));
                                _cmd.Parameters.Add("@typPoradu", Function.StringToInt(_node.SelectSingleNode("typPoradu").InnerText));
                                _cmd.Parameters.Add("@IndexStanice", Function.StringToInt(_node.SelectSingleNode("IndexStanice").InnerText));
                                _cmd.Parameters.Add("@stanice", _node.SelectSingleNode("stanice").InnerText);
                                _cmd.Parameters.Add("@Minuty", Function.StringToInt(_node.SelectSingleNode("Minuty").InnerText));
                                _cmd.ExecuteNonQuery();
                            }

                            catch (System.Exception ex) {
                                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Import config - Upozorneni"));
                            }
                        }

                        // Recomputes rule-based alerts from the rules just imported, which also
                        // reloads the alert cache.
                        PrepocitejPravidelneUpozorneni();
                    }
                }

                // Shown even when individual alert or rule nodes were skipped.
                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("config_restore_ok"));
                return true;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
                System.Windows.Forms.MessageBox.Show(cApp.Lang.GetText("config_restore_err"));
            }

            finally {
                _sql.CloseConnection();
            }

            // Reached after the failure message, so callers cannot tell failure from success by
            // this result.
            return true;
        }

        /// <summary>
        /// Builds a document from the settings, TV station order and channel, venue display and
        /// order, and all alerts and rules. Each table becomes an element named after it under the
        /// DataSet's name. Returns null after a logged error.
        /// </summary>
        public System.Xml.XmlDataDocument ExportConfiguration() {
            SqlString _sql = new SqlString();

            try {
                _sql.Open();
                System.Data.SqlServerCe.SqlCeCommand _cmd = new System.Data.SqlServerCe.SqlCeCommand();
                _cmd.Connection = _sql.Conn;
                System.Data.SqlServerCe.SqlCeDataAdapter _dataAdapter;
                System.Data.DataSet _data = new System.Data.DataSet("config365dni");
                // The listed keys are left out, so credentials, the download dates and the other
                // named keys are not exported.
                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("SELECT ConfigKey,ConfigValue FROM Config WHERE ConfigKey not in ('username','password','reklama_text','reklama_link','datum_down','datum_old_down','last_auth')", _sql.Conn);
                _dataAdapter.Fill(_data, "Config");

                //StationTV
                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("select WebId,[Order], Chanel from StationTV", _sql.Conn);
                _dataAdapter.Fill(_data, "StationTV");

                //Kulturni zarizeni
                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("select WebID,Display,[Order] from KinaSeznam", _sql.Conn);
                _dataAdapter.Fill(_data, "KinaSeznam");

                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("select WebID,Display,[Order] from DivadlaSeznam", _sql.Conn);
                _dataAdapter.Fill(_data, "DivadlaSeznam");

                //Upozorneni
                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from Upozorneni", _sql.Conn);
                _dataAdapter.Fill(_data, "Upozorneni");

                _dataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from PravidelneUpozorneni", _sql.Conn);
                _dataAdapter.Fill(_data, "PravidelneUpozorneni");

                // The document wraps the DataSet, so its elements follow the table and column
                // names.
                System.Xml.XmlDataDocument _xml = new System.Xml.XmlDataDocument(_data);
                return _xml;
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("public ArrayList LoadSeznamTVStanic()"));
            }

            finally {
                _sql.CloseConnection();
            }

            // Reached only after an error.
            return null;
        }
        #endregion

        #region neup cache
        /// <summary>
        /// Replaces the alert cache with alerts dated within one day either side of now, each
        /// carrying its programme's end time. The swap happens after the catch, so a failed load
        /// replaces the cache with the alerts read so far, possibly none.
        /// </summary>
        public void LoadUpozorneniCache() {
            System.Collections.Generic.List<cUpozorneni> _cache = new System.Collections.Generic.List<cUpozorneni>();
            SqlString _sql = new SqlString();
            System.Data.SqlServerCe.SqlCeCommand _cmd;
            SmartDataReaderCE _reader;
            cUpozorneni _upo;

            try {
                _sql.Open();
                // The inner join drops alerts whose programme is no longer in ProgramTV.
                _cmd = new System.Data.SqlServerCe.SqlCeCommand(@"select U.*, P.skutecny_do from Upozorneni as U
	                    inner join ProgramTV as P on P.webID=U.webID
	                    WHERE U.datum >DATEADD(d,-1,GETDATE()) AND U.datum <DATEADD(d,+1,GETDATE())", _sql.Conn);
                _reader = new SmartDataReaderCE(_cmd.ExecuteReader());

                while (_reader.Read()) {
                    _upo = new cUpozorneni();
                    // Numeric fields are read as text through SmartDataReaderCE and parsed, so a
                    // value that is not a number ends the load in the catch.
                    _upo.pkUpozorneni = int.Parse(_reader.GetString("pkUpozorneni"));
                    _upo.WebID = int.Parse(_reader.GetString("WebID"));
                    _upo.ExecProgram = _reader.GetString("exec");
                    _upo.PhoneNumber = _reader.GetString("phone");
                    _upo.Type2 = int.Parse(_reader.GetString("Type2"));
                    _upo.PhoneNumber = _reader.GetString("phone");
                    _upo.Date = _reader.GetDateTime("datum");
                    _upo.PhoneText = _reader.GetString("message");
                    _upo.Porad_Skutecny_do = _reader.GetDateTime("skutecny_do");
                    _cache.Add(_upo);
                }

                _reader.Close();
            }

            catch (System.Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("GetUpozorneniTed"));
            }

            finally {
                _sql.CloseConnection();
            }

            // The new list is assigned whole, so readers never see it half-filled.
            lock (_cacheUpo)
                _cacheUpo = _cache;
        }

        /// <summary>
        /// Returns cached alerts that are due and whose programme has not yet ended. Example: alert
        /// at 20:00 with the programme ending 21:30 is included at 20:10 and dropped at 21:31.
        /// Alerts dated more than a day before the last cache load are not in the cache at all.
        /// </summary>
        public System.Collections.Generic.List<cUpozorneni> GetUpozorneniTed() {
            return _cacheUpo.FindAll(u => u.Date <= System.DateTime.Now && u.Porad_Skutecny_do >= System.DateTime.Now);
        }
        #endregion
    }
}
