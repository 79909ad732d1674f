/*
 * Holds the program's global state as static members. This includes the service addresses, file
 * paths, user settings, shared station and venue lists, and the DataManager and download objects.
 * LoadSetup has to run first, because Data is null until then. Username, Password, the lazily
 * loaded lists and every Conf property read the stored configuration through Data each time they
 * are used. LoadSetup builds and creates the folders, opens logs and the database, and loads the
 * language, proxy and template settings. If a required folder, the database or the language file
 * fails, it ends the process. It also opens program detail windows and notification forms, and a
 * small SqlString class wraps a SQL Server Compact connection with a shared fallback connection
 * string.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;

namespace Belmerio
{
    public class cApp
    {
        public static System.Threading.Thread stahujThread;

        /// <summary>
        /// Set by the -update command-line switch in Main.
        /// </summary>
        public static bool UpdateDownloadData = false;
        public static string URL_REGISTRACE = "http://www.portal.example/index.php?P_id_kategorie=1002&P_soubor=obecne%2Fregistrace.php";
        /// <summary>
        /// Main's -beta switch rewrites this and six other addresses below before LoadSetup runs.
        /// </summary>
        public static string TVPROGRAM_AUTORIZACE = "http://program.tvguide.example/belmerio.php?";
        public static string TVPROGRAM_ZMENY = "http://program.tvguide.example/televize_zmeny.php?";
        public static string TVLOGO_DOWN_ADRESS = "http://tvguide.example/bmp/televize/loga/";
        public static string RADIA_LOGO_DOWN_ADRESS = "http://tvguide.example/bmp/radia/loga/";
        public static string TVPROGRAM_SCRIP_DOWN = "http://program.tvguide.example/televize.php?";
        public static string RADIA_PROGRAM_SCRIP_DOWN = "http://program.tvguide.example/radia.php?";
        public static string SEZNAM_STANIC_SKRIP = "http://program.tvguide.example/televize_seznam.php";
        public static string PICTURE_DOWN_ADRESS = "http://pictures.tvdata.example/";
        public static string KINA_DOWN_ADRESS = "http://program.tvguide.example/kina.php?";
        public static string KINA_PORADY_ADRESS = "http://program.tvguide.example/kina_porad.php?";
        public static string DIVADLA_DOWN_ADRESS = "http://program.tvguide.example/divadla.php?";
        public static string DIVADLA_PORADY_ADRESS = "http://program.tvguide.example/divadla_porad.php?";
        public static string PICTURE_TYPY_DOWN_ADRESS = "http://media.portal.example/bmp/televize/typprg/";
        public static string TVPROGRAM_SUPPORT_ADRESS = "http://support.portal.example";
        /// <summary>
        /// The {0}, {1} and {2} placeholders are filled in with string.Format elsewhere; the name
        /// order is user name, version, operating system.
        /// </summary>
        public static string TVPROGRAM_SUPPORT_IDHERROR_ADRESS = "http://support.portal.example/idherror.php?username={0}&ver={1}&os={2}";
        public static string TVPROGRAM_ZMENA_STANIC_ADRESS = "http://guide.portal.example/index.php?P_id_kategorie=10901&P_soubor=guide%2Ftelevize.php";
        public static string SMS_ZMENA_ODESILATELE_ADRESS = "http://www.portal.example/index.php?P_id_kategorie=12333&P_soubor=sluzby/odesilatel_nastav.php&P_navigace=2";
        public static string SMS_CENIK_ADRESS = "http://www.portal.example/index.php?P_id_kategorie=12333&P_soubor=kredit/cenik.php&P_pouzehlavni=true&P_pouzesoubor=true";
        public static string TVPROGRAM_AUTO_UPDATE = "http://program.tvguide.example/update/update7/check.php?ver={0}&verint={1}&user={2}";

        private static string _username = "";
        private static string _password = "";
        public static string CONTACT_EMAIL = "support@portal.example";
        /// <summary>
        /// Windows code page 1250, the Central European encoding.
        /// </summary>
        public static int FileCodePage = 1250;
        public static string title = "365dní.NET";        
        /// <summary>
        /// These values are only defaults. LoadSetup overwrites them from the stored configuration
        /// and clamps them: days ahead to 0 through 14 and days back to 0 through 5.
        /// </summary>
        public static int dnyDopredu = 14;
        public static int dnyZpet = 2;
        public static int PocetPasem = 5;
        public static double PocetHodinCoNestahovat = 6;
        /// <summary>
        /// Filled in from the stored proxy settings at the end of LoadSetup.
        /// </summary>
        public static cKonfiguraceProxy Proxy = new cKonfiguraceProxy();
        public static bool Stahuji = false;
        public static bool VynutitStazeniKultury = false;
        public static bool StahovatKina = true;
        public static bool StahovatObrazky = true;
        public static bool ZobrazitObrazky = true;
        public static bool UpozorneniZapnuto = false;
        public static int UpozorneniPredem = 5;
        public static System.Drawing.Color bgColor = System.Drawing.Color.FromArgb(184, 192, 211);
        public static string tmpUsername;
        public static string tmpPassword;
        public static string posledniKlic = "";
        public static bool povolenoStahovani = true;
        public static string idhdd;
        public static string posledniStav = "";
        /// <summary>
        /// LoadSetup replaces this instance with the template named in the configuration.
        /// </summary>
        public static cTemplate Template = new cTemplate();
        public static bool ShowView = true;
        public static bool Hodnoceni = true;
        public static bool VlastniUpozorneni = true;
        public static int PocetTVStanicNaStrance = 4;
        public static WelraNor.LanguageSources2.LanguageResource Lang = new WelraNor.LanguageSources2.LanguageResource();
        public static string beta;
        
        public static string DownloadHashCode;
        public static frmMain refFrmMain = null;
        /// <summary>
        /// All stored dates below are written and parsed with this culture, so the text format
        /// stays the same whatever regional settings Windows uses.
        /// </summary>
        public static System.Globalization.CultureInfo CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
        public static string PathApp;
        public static string PathDataFile;
        public static string PathDataFolder;
        public static string PathCSSfilename;
        public static string PathCSSfilenameDef;
        public static string PathPictures;
        public static string PathPicturesPocasi;
        public static string PathPicturesTypy;
        public static string PathLanguageDir;
        public static string PathTemplateZaznamTVporad;
        public static string ProgramName;
        public static IniReader LanIni;
        public static bool ViewConsole;
        public static string LanguageIniFile;
        public static cErrorLog Log;
        public static cErrorLog ErrLog;

        // globalni promenne
        public static cDownload Down;
        public static frmConsole frmConsoleRef;
        public static DataManager Data;
        /// <summary>
        /// Null means not loaded yet; the public properties load it from Data on first access.
        /// </summary>
        private static List<cStaniceTV> staniceTV = null;
        private static List<cKulturniZarizeni> kulturniZarizeni = null;

        /// <summary>
        /// ProgramDetail uses this list to reuse a window that is already open for the same program
        /// instead of opening a second one.
        /// </summary>
        public static List<frmDetail> otevreneDetaily = new List<frmDetail>();

        public static string ApplicationVersion
        {
            get
            {
                return Application.ProductVersion.ToString();
            }
        }

        public static int ApplicationVersionInteger
        {
            get
            {
                return Function.StringToInt(Application.ProductVersion.ToString().Replace(".", ""));
            }
        }

        /// <summary>
        /// An empty field means no override is set, and the getter falls back to the stored
        /// "username" value. Assigning an empty string removes the override again. Reading this
        /// needs Data, so it only works after LoadSetup.
        /// </summary>
        public static string Username
        {
            get
            {
                return _username == "" ? Data.ConfigGet("username") : _username; 
            }
            set
            {
                _username = value;
            }
        }
        public static string Password
        {
            get
            {
                return _password == "" ? Data.ConfigGet("password") : _password;                
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// On first read, an empty field makes ReloadKulturniZarizeni load the list from Data, so
        /// every later read shares that same list until the next reload or assignment.
        /// </summary>
        public static List<cKulturniZarizeni> KulturniZarizeni
        {
            get
            {
                if (kulturniZarizeni == null)
                    ReloadKulturniZarizeni();

                return kulturniZarizeni;
            }
            set
            {
                // Same pattern as ReloadKulturniZarizeni: a first assignment, with no list to
                // lock yet, is made without the lock.
                if (kulturniZarizeni == null) { kulturniZarizeni = value; return; }
                lock (kulturniZarizeni)
                {
                    kulturniZarizeni = value;
                }
            }
        }

        /// <summary>
        /// Loaded on first read in the same way as KulturniZarizeni, through ReloadStaniceTV.
        /// </summary>
        public static List<cStaniceTV> StaniceTV
        {
            get
            {
                if (staniceTV == null)
                    ReloadStaniceTV();

                return staniceTV;
            }
            set
            {
                // Same pattern as ReloadStaniceTV: a first assignment, with no list to lock yet,
                // is made without the lock.
                if (staniceTV == null) { staniceTV = value; return; }
                lock (staniceTV)
                {
                    staniceTV = value;
                }
            }
        }

        /// <summary>
        /// When a list exists, it is replaced while that list's lock is held, so code that locks on
        /// the list is not cut off mid-use. On the first load there is nothing to lock, so the load
        /// runs directly.
        /// </summary>
        public static void ReloadStaniceTV()
        {
            if (staniceTV != null)
            {
                lock (staniceTV)
                {
                    staniceTV = Data.LoadSeznamTVStanic();
                }
            }
            else
            {
                staniceTV = Data.LoadSeznamTVStanic();
            }
        }

        /// <summary>
        /// Works the same way as ReloadStaniceTV, but for the list of cultural venues.
        /// </summary>
        public static void ReloadKulturniZarizeni()
        {
            if (kulturniZarizeni != null)
            {
                lock (kulturniZarizeni)
                {
                    kulturniZarizeni = Data.LoadSeznamKulturniZarizeni();
                }
            }
            else
            {
                kulturniZarizeni = Data.LoadSeznamKulturniZarizeni();
            }
        }

        public static int IEVersion
        {
            get
            {
                return _ieVersion;
            }
            set
            {
                _ieVersion = value;
            }
        }

        /// <summary>
        /// Builds the paths and creates the folders it needs, then opens the logs, the data source
        /// and the language file, ending the process if any of these fails. Only after that does it
        /// read settings through Data. Everything later in the program that uses Data, Lang or the
        /// paths depends on this having completed.
        /// </summary>
        public static void LoadSetup()
        {
            PathApp = Application.StartupPath + "\\";
            
            ProgramName = "365dní";
            
            // Per-user data, such as the database, logs, CSS, pictures and logos, lives in the
            // roaming application-data folder. Shipped files, such as the default CSS, weather
            // pictures and languages, come from the installation folder.
            PathDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\365dni\\";         
            PathDataFile = PathDataFolder + "365dni.sdf";
            PathCSSfilenameDef = PathApp + "script\\programDef.css";
            PathCSSfilename = PathDataFolder + "program.css";
            PathPictures = PathDataFolder + "pictures\\";
            PathPicturesTypy = PathPictures + "typy\\";
            PathPicturesPocasi = PathApp + "pictures\\pocasi\\";
            

            if (!Directory.Exists(PathDataFolder))
            {
                try
                {
                    Directory.CreateDirectory(PathDataFolder);
                }
                catch (Exception)
                {
                    MessageBox.Show("Nelze vytvořit adresař na adrese \n" + PathDataFolder + "\n Prosím přeinstalujte program!", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(-1);
                    Application.Exit();
                    return;
                }
            }

            // The logs are created only after the data folder is known to exist, because both
            // files live in it.
            Log = new cErrorLog(PathDataFolder + "\\365dni.log");
            ErrLog = new cErrorLog(PathDataFolder + "\\365dniError.log");

            if (!Directory.Exists(PathPictures))
            {
                try
                {
                    Directory.CreateDirectory(PathPictures);
                }
                catch (Exception)
                {
                    MessageBox.Show("Nelze vytvořit adresař obrázků \n" + PathPictures + "\n Prosím přeinstalujte program!", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(-1);
                    Application.Exit();
                    return;
                }
            }

            PathLanguageDir = PathApp + "language\\";

            // The language folder ships with the program and is not created here. If it is
            // missing, the program ends with exit code -1.
            if (!Directory.Exists(PathLanguageDir))
            {
                MessageBox.Show("Adresař jazyků neexistuje! Program bude ukončen!", ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
                Application.Exit();
                return;
            }

            // Data and Down are created before anything reads the configuration; every ConfigGet
            // call below depends on Data.
            Data = new DataManager();

            Down = new cDownload();

            ResultInfo ri = Data.InitDataSource();

            if (!ri.Success)
            {
                // Lang has not been loaded yet at this point, so the default language file is
                // loaded for this message.
                Lang.LoadFile(PathLanguageDir + "czech.xml");
                MessageBox.Show(Lang.GetText("error_databaze"), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
                Application.Exit();
            }

            // Only the "lang" key of the "global" section is read, into LanguageIniFile. The
            // language actually loaded further down comes from the "lang_file" database setting.
            IniReader inicfg = new IniReader(cApp.PathDataFolder + "config.cfg");
            inicfg.Section = "global";

            LanguageIniFile = PathApp + "\\language\\" + inicfg.ReadString("lang");

            idhdd = HardwareInfo.GetUniqueHardwareID();
            // The logo folders are checked here, after Data exists, because a failure calls
            // KonecProgramu, which reads cApp.Data.
            KontrolaCest();

            dnyDopredu = Function.StringToInt(Data.ConfigGet("datum_dopredu", "14"));

            // Default 2, as the field; a stored value above 5, for example 7, is clamped to 5
            // below.
            dnyZpet = Function.StringToInt(Data.ConfigGet("datum_zpet", "2"));
            // A stored value out of range falls back to 14; for example, 20 or -1 both become 14.
            if (dnyDopredu > 14 || dnyDopredu < 0)
                dnyDopredu = 14;

            // A negative value also becomes 5 rather than 0; for example, -1 gives 5.
            if (dnyZpet > 5 || dnyZpet < 0)
                dnyZpet = 5;

            string txt = Data.ConfigGet("stahovat_kina", "1");
            // Only the exact text "1" turns a flag on. Any other stored text, such as "true" or
            // "yes", turns it off. The same holds for the flags below.
            if (txt == "1") StahovatKina = true; else StahovatKina = false;

            txt = Data.ConfigGet("showview", "1");
            if (txt == "1") ShowView = true; else ShowView= false;

            txt = Data.ConfigGet("hodnoceniview", "1");
            if (txt == "1") Hodnoceni = true; else Hodnoceni = false;

            txt = Data.ConfigGet("pocetTvNaStrance", "4");
            PocetTVStanicNaStrance = Function.StringToInt(txt, 4);

            txt = Data.ConfigGet("vlastnipozor", "1");
            if (txt == "1") VlastniUpozorneni = true; else VlastniUpozorneni = false;
            

            txt = Data.ConfigGet("stahovat_obrazky", "1");
            if (txt == "1") StahovatObrazky = true; else StahovatObrazky = false;

            txt = Data.ConfigGet("UpozorneniPocetMinut", "5");
            UpozorneniPredem = Function.StringToInt(txt);


            txt = Data.ConfigGet("lang_file", "czech.xml");
            // A language file named in the configuration but missing from disk is reported, and
            // czech.xml is used in its place.
            if (!File.Exists(PathLanguageDir + txt))
            {
                MessageBox.Show("Nenalezen soubor jazykove mutace: " + PathLanguageDir + txt + "\r\nBude použit výchozí!", "365dní", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt = "czech.xml";
            }

            // If even the chosen file cannot be loaded, the program ends, because every later
            // message depends on Lang.
            if (!Lang.LoadFile(PathLanguageDir + txt))
            {
                MessageBox.Show("Chyba při načteni souboru jazykové mutace: " + PathLanguageDir + txt + "\r\nProgram bude ukončen!", "365dní", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(-1);
                Application.Exit();
            }

            // The proxy password is stored encoded and is decoded with Function.DecodeText before
            // use; the other proxy values are used as stored.
            Proxy.ProxyPassword = Function.DecodeText(Data.ConfigGet("proxy_pasword"));
            Proxy.ProxyPort = Data.ConfigGet("proxy_port");
            Proxy.ProxyServerName = Data.ConfigGet("proxy_server");
            Proxy.ProxyUsername = Data.ConfigGet("proxy_username");
            
            // Only the exact text "1" turns the proxy on.
            if (Data.ConfigGet("proxy_is").Equals("1"))
                Proxy.isProxy = true;
            else
                Proxy.isProxy = false;


            // With no stored choice, the template named Klasik is loaded.
            Template = cTemplate.LoadTemplate(Data.ConfigGet("current_template", "Klasik"));
        }

        /// <summary>
        /// Makes sure the TV and radio logo folders exist under the data folder. If one cannot be
        /// created, the error is shown and the program ends through KonecProgramu.
        /// </summary>
        private static void KontrolaCest()
        {
            if (!Directory.Exists(PathDataFolder + "loga_tv"))
            {
                try
                {
                    Directory.CreateDirectory(PathDataFolder + "loga_tv");
                }
                catch (Exception e)
                {
                    MessageBox.Show("Nelze vytvořit adresář: " + PathDataFolder + "loga_tv >" + e.Message);
                    cApp.KonecProgramu();
                }
            }

            if (!Directory.Exists(PathDataFolder + "loga_ra"))
            {
                try
                {
                    Directory.CreateDirectory(PathDataFolder + "loga_ra");
                }
                catch (Exception e)
                {
                    MessageBox.Show("Nelze vytvořit adresář: " + PathDataFolder + "loga_ra >" + e.Message);
                    cApp.KonecProgramu();
                }
            }        
        }

        /// <summary>
        /// Shuts the program down. Each step has its own try block, so a failure in one step does
        /// not stop the next, and the process exits with code -1.
        /// </summary>
        public static void KonecProgramu()
        {
            try
            {
                try
                {
                    if (cApp.Data.WebServerXMLTV != null)
                    {
                        cApp.Data.WebServerXMLTV.StopServer();

                        // Polls every 100 ms, up to 100 times, so the wait for the server to
                        // report that it has stopped lasts at most about 10 seconds. After that,
                        // shutdown goes ahead anyway.
                        int j = 0;
                        while (j < 100)
                        {
                            j++;
                            System.Threading.Thread.Sleep(100);
                            if (cApp.Data.WebServerXMLTV.Running == false)
                                break;
                        }
                    }
                }
                catch
                { }

                try
                {
                    if (refFrmMain != null)
                        refFrmMain.Close();
                }
                catch
                { }

                try
                {
                    // The tray icon is hidden before the process exits. Otherwise Windows keeps
                    // showing it in the notification area until the mouse passes over it.
                    cApp.frmConsoleRef.notifyIcon.Visible = false;
                }
                catch
                { }

                Environment.Exit(-1);
                Application.Exit();
            }
            catch
            { }
        }

       

        /// <summary>
        /// Builds a name in the temp folder from the current second, millisecond and a random
        /// number from 0 to 9998. For example, second 7, millisecond 42 and random 815 give
        /// ~tmp_365742815.html. If a file with that name already exists, it calls itself again to
        /// get a new name. The file itself is not created here.
        /// </summary>
        public static string TempCestaHtml()
        {
            string tmpObrazek = System.IO.Path.GetTempPath() + "~tmp_365" + DateTime.Now.Second + DateTime.Now.Millisecond + new Random().Next(0, 9999) + ".html";
            if (System.IO.File.Exists(tmpObrazek))
                return TempCestaHtml();

            return tmpObrazek;
        }


        /// <summary>
        /// Otevreni okna informaci o poradu
        /// </summary>
        /// <param name="idPorad">ID poradu</param>
        public static void ProgramDetail(int idPorad)
        {
            frmDetail otevreny = null;
            // The list is searched by the Id of each window's program, so each program has at most
            // one detail window opened through this method.
            otevreny = otevreneDetaily.Find(delegate(frmDetail _d)
            {
                return _d.Porad.Id == idPorad;
            });

            if (otevreny != null)
            {
                // An existing window only gets the focus; no new form is created.
                otevreny.Focus();
                return;
            }

            otevreny = new frmDetail(idPorad);
            // The list is locked only while the new window is added.
            lock (otevreneDetaily)
            {
                otevreneDetaily.Add(otevreny);
            }

            otevreny.Show();
        }

        /// <summary>
        /// Otevreni okna informaci o poradu
        /// </summary>
        /// <param name="idPorad">ID poradu</param>
        public static void ProgramDetail(string idPorad)
        {
            // A text that converts to zero or less is logged and ignored, and no window is opened.
            int id = Function.StringToInt(idPorad);
            if (id <= 0)
            {
                ErrLog.AddLog("ProgramDetail not found: '" + idPorad.ToString() + "'");
                return;
            }

            ProgramDetail(id);
        }

        /// <summary>
        /// Nastaveni upozorneni
        /// </summary>
        /// <param name="idPorad">ID poradu</param>
        public static void UpozorneniNastav(int idPorad)
        {
            frmNastavUpozorneni nastavUpozorneni = new frmNastavUpozorneni(idPorad);
            nastavUpozorneni.ShowDialog();
        }

        /// <summary>
        /// With automatic set, the form is never shown. LoadForm fills it for the program, then
        /// Nastav applies the notification straight away; LoadForm has to run first so that Nastav
        /// has data to work on. Without automatic, this behaves like the single-argument overload.
        /// </summary>
        public static void UpozorneniNastav(int idPorad, bool automatic)
        {
            frmNastavUpozorneni nastavUpozorneni = new frmNastavUpozorneni(idPorad);

            if (automatic)
            {
                nastavUpozorneni.LoadForm();
                nastavUpozorneni.Nastav();
            }
            else
            {
                nastavUpozorneni.ShowDialog();
            }
        }

        public static void UpozorneniNastav(cPolozkaPoradTV porad)
        {
            frmNastavUpozorneni nastavUpozorneni = new frmNastavUpozorneni(porad);
            nastavUpozorneni.ShowDialog();
        }


        /// <summary>
        /// Reads the stored counter on every access. A missing value gives 0, and text that does
        /// not parse as an integer, for example "abc", also gives 0.
        /// </summary>
        public static int ConfKlikWebPozor
        {
            get
            {
                try {
                    return int.Parse(Data.ConfigGet("klik_web_pozor", "0"));
                } catch {
                    return 0;
                }
            }
            set
            {
                Data.ConfigSet("klik_web_pozor", value.ToString());
            }
        }
        
        /// <summary>
        /// Reads and writes the same "stahovat_kina" setting that LoadSetup copies into
        /// StahovatKina. Writing this property changes only the stored value, not that field.
        /// </summary>
        public static bool ConfStahovatKina
        {
            get
            {
                return Data.ConfigGet("stahovat_kina", "1") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("stahovat_kina", "1");
                else
                    Data.ConfigSet("stahovat_kina", "0");
            }
        }

        public static bool ConfStahovatDivadla
        {
            get
            {
                return Data.ConfigGet("stahovat_divadla", "1") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("stahovat_divadla", "1");
                else
                    Data.ConfigSet("stahovat_divadla", "0");
            }
        }

        /// <summary>
        /// Defaults to false: the stored default is "0", and only "1" means true.
        /// </summary>
        public static bool ConfNeZobrazovatZony
        {
            get
            {
                return Data.ConfigGet("tv_zony", "0") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("tv_zony", "1");
                else
                    Data.ConfigSet("tv_zony", "0");
            }
        }

        public static bool ConfStrankovaniTV
        {
            get
            {
                return Data.ConfigGet("tv_strankovani", "0") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("tv_strankovani", "1");
                else
                    Data.ConfigSet("tv_strankovani", "0");
            }
        }

        /// <summary>
        /// A missing value defaults to DateTime.MinValue written in the cs-CZ format, which parses
        /// back to MinValue. Text that does not parse also gives MinValue. There is no setter here.
        /// </summary>
        public static DateTime ConfLastAuth
        {
            get
            {
                try
                {
                    return DateTime.Parse(Data.ConfigGet("last_auth", DateTime.MinValue.ToString(CurrentCulture)), CurrentCulture);
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Stored as cs-CZ text. A missing or unreadable value gives DateTime.MinValue, which is
        /// earlier than any real download time.
        /// </summary>
        public static DateTime ConfLastDownloadKina
        {
            get
            {
                try
                {
                    return DateTime.Parse(Data.ConfigGet("last_kina", DateTime.MinValue.ToString(CurrentCulture)), CurrentCulture);
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                Data.ConfigSet("last_kina", value.ToString(CurrentCulture));
            }
        }

        public static DateTime ConfLastDownloadDivadla
        {
            get
            {
                try
                {
                    return DateTime.Parse(Data.ConfigGet("last_divadla", DateTime.MinValue.ToString(CurrentCulture)), CurrentCulture);
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                Data.ConfigSet("last_divadla", value.ToString(CurrentCulture));
            }
        }

        public static bool ConfAutoUpdateCheck
        {
            get
            {
                return Data.ConfigGet("auto_update", "1") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("auto_update", "1");
                else
                    Data.ConfigSet("auto_update", "0");                
            }
        }

        public static DateTime ConfLastCheckVersion
        {
            get
            {
                try
                {
                    return DateTime.Parse(Data.ConfigGet("last_check_version", DateTime.MinValue.ToString(CurrentCulture)), CurrentCulture);
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                Data.ConfigSet("last_check_version", value.ToString(CurrentCulture));
            }
        }

        /// <summary>
        /// Always false; nothing is read from the configuration.
        /// </summary>
        public static bool ConfEnabledThread
        {
            get
            {
                return false;
            }
        }

        public static bool ConfPouzePraveHrajici
        {
            get
            {
                return Data.ConfigGet("pouze_hrajici", "1") == "1";
            }
            set 
            {
                if (value)
                    Data.ConfigSet("pouze_hrajici", "1");
                else
                    Data.ConfigSet("pouze_hrajici", "0");
            }
        }

        public static bool ConfUpozorneniVice
        {
            get
            {
                return Data.ConfigGet("upozorneni_vice", "0") == "1";
            }
            set
            {
                if (value)
                    Data.ConfigSet("upozorneni_vice", "1");
                else
                    Data.ConfigSet("upozorneni_vice", "0");
            }
        }

        /// <summary>
        /// Used as the Internet Explorer version when Main does not set one; Main normally replaces
        /// it with the installed browser's major version.
        /// </summary>
        private static int _ieVersion = 8;
    }

    /// <summary>
    /// Wraps a single SQL Server Compact connection. An instance without its own connection string
    /// uses the shared StaticSQLConnectionString instead.
    /// </summary>
    class SqlString
    {
        public static string StaticSQLConnectionString = "";

        public System.Data.SqlServerCe.SqlCeConnection Conn;

        private string connectionString = "";
        public string lastError = "";
        
        public SqlString()
        {
        }

        public SqlString(string conString)
        {
            this.connectionString = conString;
        }

        public string LastError
        {
            get
            {
                return this.lastError;
            }
        }

        /// <summary>
        /// When the instance's string is empty, the first read copies the static string into the
        /// field, and later reads keep that copy. A later change to StaticSQLConnectionString does
        /// not affect an instance that has already read it.
        /// </summary>
        public virtual string ConnectionString
        {
            get
            {
                if (this.connectionString == "")
                {
                    this.connectionString = StaticSQLConnectionString;
                }
                
                return this.connectionString;
            }
            set
            {
                this.connectionString = value;
            }
        }

        /// <summary>
        /// Returns the field without the static fallback, so it is empty for a parameterless
        /// instance until ConnectionString has been read once.
        /// </summary>
        public virtual string GetConnectionString()
        {
          
            return this.connectionString;
        }


        /// <summary>
        /// Creates a new connection on every call and replaces Conn, and returns true only when
        /// Open succeeds. On a SqlCeException, the message is kept in lastError and the connection
        /// is closed before the error is thrown. The outer handler turns any failure, including
        /// that one, into the same generic exception; other errors leave lastError unchanged.
        /// </summary>
        public bool Open()
        {
            try
            {
                try
                {
                    Conn = new System.Data.SqlServerCe.SqlCeConnection();
                    Conn.ConnectionString = ConnectionString;
                    Conn.Open();
                    return true;
                }
                catch(System.Data.SqlServerCe.SqlCeException ex)
                {
                    this.lastError = ex.Message;
                    CloseConnection();
                    throw new Exception("Database connection error!");
                }
            }
            catch (Exception)
            {                
                throw new Exception("Database connection error!");
            }
        }

        /**
         * Uzavře připojení k databázi
         */
        public void CloseConnection()
        {
            // Closes the connection only when it is not already closed, then sets Conn to null, so
            // a second call does nothing.
            if (Conn != null)
            {
                if (Conn.State != ConnectionState.Closed)
                    Conn.Close();

                Conn = null;
            }
        }
    }
}
