/*
 * Runs the app's download path against a local server process that serves JSON files written into
 * a per-test temporary folder, reached by pointing the app's proxy settings at that server's port.
 * The constructor swaps global cApp settings (proxy, day window, credentials), and Dispose stops
 * the server, deletes the folder and puts those settings back. Because every test in the "app"
 * collection shares that global state, xUnit runs them one at a time. StahniZaKontrolou replays
 * the post-sign-in steps with the reply Prihlaseni builds, and the tests then check tables through
 * SQL and pictures on disk. Other tests cover the stored completeness check, a refused sign-in,
 * version comparison, the tray toggle and the weather tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// Sign-in and download against the stand-in server (stubs/server/server.py), reached through
    /// the app's own proxy settings. The stand-in always refuses the licence, so the download is
    /// run from behind the check: an Autorization filled as a positive reply fills it, then the
    /// calls DataManager.DownloadData makes after a successful GetAutorizace.
    /// </summary>
    [Collection("app")]
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the GUID gives every test its own server
        /// folder.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "belmerio-srv-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        /// <summary>
        /// Collects the server's stderr lines, which the first test searches for request URLs. It
        /// is locked because the handler runs on another thread while the test reads or clears it.
        /// </summary>
        private readonly StringBuilder requests = new StringBuilder();
        /// <summary>
        /// The original global values are kept here so that Dispose can restore them.
        /// </summary>
        private readonly cKonfiguraceProxy proxy = cApp.Proxy;
        private readonly int dnyDopredu = cApp.dnyDopredu, dnyZpet = cApp.dnyZpet;
        /// <summary>
        /// Taken once, so the file names, the JSON dates and the assertions all use the same day
        /// even if the clock passes midnight during a test.
        /// </summary>
        private readonly DateTime dnes = DateTime.Today;

        public DownloadTests()
        {
            // File.WriteAllText creates no folders, so the "tv" subfolder must exist before Soubor
            // writes "tv/yyyyMMdd.json".
            Directory.CreateDirectory(Path.Combine(data, "tv"));
            int port;
            server = TestData.SpustStandIn(data, out port);
            server.ErrorDataReceived += (s, e) => { lock (requests) requests.AppendLine(e.Data); };

            // A fresh object is assigned so the saved original in proxy is left untouched for
            // Dispose.
            cApp.Proxy = new cKonfiguraceProxy();
            cApp.Proxy.isProxy = true;
            cApp.Proxy.ProxyServerName = "127.0.0.1";
            cApp.Proxy.ProxyPort = port.ToString();
            // The window is set to 2 ahead and 0 back, which matches the two daily listing files
            // that ZapisData writes for today and tomorrow.
            cApp.dnyDopredu = 2;
            cApp.dnyZpet = 0;
            cApp.Data.ConfigSet("username", "novák");
            cApp.Data.ConfigSet("password", "heslo");
            // The console form is created only when none exists and is not disposed here, so later
            // tests reuse it.
            if (cApp.frmConsoleRef == null)
                cApp.frmConsoleRef = new frmConsole();
        }

        public void Dispose()
        {
            // Kill is followed by WaitForExit so the process has ended before its data folder is
            // deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(data, true);
            cApp.Proxy = proxy;
            cApp.dnyDopredu = dnyDopredu;
            cApp.dnyZpet = dnyZpet;
            // These two flags are reset to true whatever they were before, because individual
            // tests switch them off.
            cApp.StahovatObrazky = true;
            cApp.povolenoStahovani = true;
            cApp.Data.ConfigSet("username", "");
            cApp.Data.ConfigSet("password", "");
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, so a
        /// wrong name ends in a NullReferenceException.
        /// </summary>
        private static object Pole(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private void Soubor(string name, string json)
        {
            // The UTF-8 encoding without a BOM makes the file start directly with the JSON text.
            File.WriteAllText(Path.Combine(data, name), json, new UTF8Encoding(false));
        }

        private static string Porad(int id, string stanice, string nazev)
        {
            return "{\"id\": " + id + ", \"station\": \"" + stanice + "\", \"start\": \"20.00\", \"end\": \"21.00\", \"title\": \"" + nazev
                + "\", \"info1\": \"Popis\", \"picture\": \"p" + id + ".jpg\", \"type\": \"f\", \"rating\": \"7\", \"showview\": \"555\", \"orig_title\": \"" + nazev
                + "\", \"links\": [[\"csfd\", \"http://csfd.example/" + id + "\"]]}";
        }

        /// <summary>
        /// Two stations with two days of listings, one cinema and one theatre with a showing and
        /// its production.
        /// </summary>
        private void ZapisData()
        {
            // The station ids and logo names match the staniceTV entries that Prihlaseni adds.
            Soubor("stations.json", "[{\"id\": 1, \"name\": \"ČT1\", \"logo\": \"ct1.gif\"}, {\"id\": 2, \"name\": \"Nova\", \"logo\": \"nova.gif\"}]");
            Soubor("tv/" + dnes.ToString("yyyyMMdd") + ".json", "[" + Porad(1001, "ČT1", "Zprávy") + ", " + Porad(1002, "Nova", "Televizní noviny") + "]");
            Soubor("tv/" + dnes.AddDays(1).ToString("yyyyMMdd") + ".json", "[" + Porad(1003, "ČT1", "Události") + ", " + Porad(1004, "Nova", "Film") + "]");
            // The cinema and theatre runs go from yesterday to five days ahead, so today falls
            // inside them.
            string od = dnes.AddDays(-1).ToString("yyyy-MM-dd"), doo = dnes.AddDays(5).ToString("yyyy-MM-dd");
            Soubor("kina_program.json", "[{\"id\": 5001, \"venue\": 101, \"production\": 9001, \"from\": \"" + od + "\", \"to\": \"" + doo + "\", \"times\": [\"17.30\", \"20.00\"], \"changed\": \"" + od + "\"}]");
            Soubor("divadla_program.json", "[{\"id\": 6001, \"venue\": 201, \"production\": 9101, \"from\": \"" + od + "\", \"to\": \"" + doo + "\", \"times\": [\"19.00\"], \"changed\": \"" + od + "\"}]");
            // Production 9001's picture is named "9001.jpg", which is the file the first test
            // expects in PathPictures.
            Soubor("kina_porady.json", "[{\"id\": 9001, \"title\": \"Pelíšky\", \"picture\": \"http://pictures.tvdata.example/kina/9001.jpg\", \"reviews\": [[\"csfd\", \"http://csfd.example/9001\"]]}]");
            Soubor("divadla_porady.json", "[{\"id\": 9101, \"title\": \"Rusalka\"}]");
        }

        /// <summary>
        /// What a positive sign-in reply puts into the Autorization object.
        /// </summary>
        private Autorization Prihlaseni()
        {
            Autorization aut = new Autorization();
            aut.casServeru = DateTime.Now;
            aut.staniceTV.Add(new StanicePolozkaAutorizace(1, "ct1.gif", "ČT1"));
            aut.staniceTV.Add(new StanicePolozkaAutorizace(2, "nova.gif", "Nova"));
            aut.staniceKina.Add(new KulturaPolozkaAutorizace("101", "Kino Světozor", "Vodičkova 41", "Praha", "11000", "Praha 1"));
            aut.staniceDivadla.Add(new KulturaPolozkaAutorizace("201", "Národní divadlo", "Národní 2", "Praha", "11000", "Praha 1"));
            // Two regions with two days each give the four Pocasi rows that the first test counts.
            foreach (string kraj in new[] { "Praha", "Brno" })
            {
                PocasiPozkaAutorizace pocasi = new PocasiPozkaAutorizace();
                pocasi.kraj = kraj;
                for (int i = 0; i < 2; i++)
                {
                    PocasiDnyPolozkaAutorizace den = new PocasiDnyPolozkaAutorizace();
                    den.datum = dnes.AddDays(i);
                    // Day 0 gets type "P" and temperature "10"; day 1 gets "OD" and "11".
                    den.typ = i == 0 ? "P" : "OD";
                    den.teplota = "1" + i;
                    pocasi.pocasiDny.Add(den);
                }
                aut.pocasi.Add(pocasi);
            }
            // A "tv" licence valid for 30 days; its link is what the first test reads back from
            // the licence table.
            Licence lic = new Licence();
            lic.Nazev = "tv";
            lic.PlatnostDo = dnes.AddDays(30);
            lic.LicenceLink = "http://renew.example/";
            lic.LicenceText = "Licence platí";
            aut.licence.Add(lic);
            return aut;
        }

        /// <summary>
        /// The calls DownloadData makes after a successful GetAutorizace, in its order.
        /// </summary>
        private static void StahniZaKontrolou(Autorization aut)
        {
            // ZpracujLicence is private, so it is called through reflection on the shared
            // DataManager.
            typeof(DataManager).GetMethod("ZpracujLicence", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cApp.Data, new object[] { aut.licence });
            cApp.Data.KontrolaTVStanic(aut.staniceTV);
            cApp.Data.KontrolaPocasi(aut.pocasi);
            cApp.Data.KontrolaSeznamuKultura(aut.staniceKina, "kina");
            cApp.Data.KontrolaSeznamuKultura(aut.staniceDivadla, "divadla");
            cApp.Data.ZmenaAutorizace();
            // Constructing cDataDownload is what fetches and stores the data; the object itself is
            // discarded.
            new cDataDownload(aut);
        }

        private static int Pocet(string sql, params object[] nameValue)
        {
            // Convert.ToInt32 accepts whichever boxed numeric type COUNT(*) comes back as.
            return Convert.ToInt32(TestData.Hodnota(sql, nameValue));
        }

        private static void VycistitKulturu()
        {
            // The cinema and theatre tables are emptied here, and the last_kina and last_divadla
            // config values are blanked alongside them.
            foreach (string t in new[] { "KinaProgram", "KinaPorady", "KinaPoradyOdkazy", "DivadlaProgram", "DivadlaPorady" })
                TestData.Sql("DELETE FROM " + t);
            cApp.Data.ConfigSet("last_kina", "");
            cApp.Data.ConfigSet("last_divadla", "");
        }

        [Fact]
        public void DownloadBehindTheCheckFillsTablesAndLaterAsksOnlyForTheMissingStation()
        {
            TestData.Clear();
            VycistitKulturu();
            ZapisData();
            Autorization aut = Prihlaseni();

            // The first run downloads both days for both stations, the culture data, weather,
            // licence, logos and pictures.
            StahniZaKontrolou(aut);

            Assert.Equal(2, Pocet("SELECT COUNT(*) FROM StationTV WHERE Enabled=1"));
            Assert.Equal(4, Pocet("SELECT COUNT(*) FROM ProgramTV WHERE WebID IN (1001,1002,1003,1004)"));
            Assert.Equal("Události", TestData.Hodnota("SELECT nazev FROM ProgramTV WHERE tv=@tv AND datum=@d", "@tv", "ČT1", "@d", dnes.AddDays(1)));
            Assert.Equal("http://csfd.example/1004", TestData.Hodnota("SELECT url FROM OdkazyTV WHERE fkWebID=1004"));
            Assert.Equal(4, Pocet("SELECT COUNT(*) FROM Pocasi"));
            Assert.Equal("Kino Světozor", TestData.Hodnota("SELECT Nazev FROM KinaSeznam WHERE WebID='101'"));
            Assert.Equal("Národní divadlo", TestData.Hodnota("SELECT Nazev FROM DivadlaSeznam WHERE WebID='201'"));
            // The showing's time list ["17.30","20.00"] is stored as a single comma-separated
            // string.
            Assert.Equal("17.30, 20.00", TestData.Hodnota("SELECT cas FROM KinaProgram WHERE id_web_program='5001'"));
            Assert.Equal(1, Pocet("SELECT COUNT(*) FROM DivadlaProgram WHERE id_web_program='6001'"));
            Assert.Equal("Pelíšky", TestData.Hodnota("SELECT nazev FROM KinaPorady WHERE id_porad='9001'"));
            Assert.Equal("Rusalka", TestData.Hodnota("SELECT nazev FROM DivadlaPorady WHERE id_porad='9101'"));
            // StationTVAll holds every station from the reply, here the two in Prihlaseni.
            Assert.Equal(2, Pocet("SELECT COUNT(*) FROM StationTVAll"));
            Assert.Equal("http://renew.example/", TestData.Hodnota("SELECT link FROM licence WHERE licence='tv'"));
            Assert.True(File.Exists(cApp.PathDataFolder + "loga_tv/ct1.gif"));
            Assert.True(File.Exists(cApp.PathPictures + "p1003.jpg"));
            Assert.True(File.Exists(cApp.PathPictures + "9001.jpg"));

            // ČT1's second day goes missing; the server's Nova listing for that day changes, which
            // must not arrive, because only ČT1 is asked for.
            TestData.Sql("DELETE FROM ProgramTV WHERE WebID=1003");
            Soubor("tv/" + dnes.AddDays(1).ToString("yyyyMMdd") + ".json", "[" + Porad(1003, "ČT1", "Události") + ", " + Porad(1004, "Nova", "Změna") + "]");
            // Clearing the log leaves only the requests made by the second run.
            lock (requests) requests.Clear();

            StahniZaKontrolou(Prihlaseni());

            Assert.Equal("Události", TestData.Hodnota("SELECT nazev FROM ProgramTV WHERE WebID=1003"));
            Assert.Equal("Film", TestData.Hodnota("SELECT nazev FROM ProgramTV WHERE WebID=1004"));
            string[] tv;
            // AppendLine ends each entry with Environment.NewLine, so the split on '\n' can leave
            // a trailing '\r'; Contains ignores it. Only lines with the TV listing script are
            // kept.
            lock (requests) tv = Array.FindAll(requests.ToString().Split('\n'), r => r.Contains("/televize.php?"));
            // Exactly one TV request shows that only the missing day was asked for.
            Assert.Single(tv);
            // The date is written as "yyyy.M.d", without leading zeros, and the pouze parameter
            // names only the station whose listing was deleted.
            Assert.Contains("datum=" + dnes.AddDays(1).ToString("yyyy.M.d") + "&pouze=%c8T1%2c", tv[0]);
        }

        [Fact]
        public void DownloadWithCinemasOffLeavesTheCinemaProgrammeOut()
        {
            TestData.Clear();
            VycistitKulturu();
            ZapisData();
            // The flag is restored in finally, so a failing download does not leave cinemas
            // switched off for later tests.
            cApp.ConfStahovatKina = false;
            try
            {
                StahniZaKontrolou(Prihlaseni());
            }
            finally
            {
                cApp.ConfStahovatKina = true;
            }

            // Cinema showings are skipped while theatre showings are still stored.
            Assert.Equal(0, Pocet("SELECT COUNT(*) FROM KinaProgram"));
            Assert.Equal(1, Pocet("SELECT COUNT(*) FROM DivadlaProgram WHERE id_web_program='6001'"));
        }

        [Fact]
        public void StoredCheckLooksAtTheShownStationsOnly()
        {
            // ČT1 has both days of the check; Nova has no listings; Prima is hidden.
            TestData.Clear();
            // Three stations are added, with id 3 hidden through Display=0. ReloadStaniceTV makes
            // the app's station list pick up that change.
            TestData.AddStation(1, "ČT1", 1);
            TestData.AddStation(2, "Nova", 2);
            TestData.AddStation(3, "Prima", 3);
            TestData.Sql("UPDATE StationTV SET Display=0 WHERE WebID=3");
            cApp.ReloadStaniceTV();
            // Station 1 has a listing today and tomorrow, station 2 has none, and hidden station 3
            // has one for today only.
            TestData.AddPrograms(TestData.Program(1, "ČT1", dnes.AddHours(20), 30, "Zprávy", "Z"),
                TestData.Program(2, "ČT1", dnes.AddDays(1).AddHours(20), 30, "Zprávy", "Z"),
                TestData.Program(3, "Prima", dnes.AddHours(20), 30, "Zprávy", "Z"));

            Assert.True(cApp.Data.JeVseStazeno());
            List<cStanicePouze> pouze = new List<cStanicePouze>();
            // The check for today still returns true. It fills pouze with the shown station that
            // has no listings, while hidden station 3 stays out of it.
            Assert.True(new cJeVseStazeno().JeVseStazenoProdatumTV(dnes, pouze));
            Assert.Equal(new[] { "Nova" }, pouze.Select(p => p.Nazev));
        }

        [Fact]
        public void SignInIsRefusedWithTheLicenceLinkAndText()
        {
            // This licence.json is the server's refusal body, and its link and text are expected
            // to be copied onto the Autorization.
            Soubor("licence.json", "{\"link\": \"http://renew.example/\", \"text\": \"Licence vypršela\"}");
            Autorization aut = new Autorization();

            Assert.False(aut.GetAutorizace());
            // A refused licence is reported as errorNo 22.
            Assert.Equal(22, aut.errorNo);
            Assert.Equal("http://renew.example/", aut.licenceProdlouzeniLink);
            Assert.Equal("Licence vypršela", aut.licenceProdlouzeniText);
        }

        [Fact]
        public void DownloadWithPicturesOffStoresListingsWithoutPictures()
        {
            TestData.Clear();
            VycistitKulturu();
            ZapisData();
            // File.Delete does not throw for a missing file, so this just makes sure any picture
            // found afterwards came from this run.
            foreach (string f in new[] { "p1001.jpg", "p1002.jpg", "p1003.jpg", "p1004.jpg", "9001.jpg" })
                File.Delete(cApp.PathPictures + f);
            // Dispose sets the flag back to true.
            cApp.StahovatObrazky = false;

            StahniZaKontrolou(Prihlaseni());

            Assert.Equal(4, Pocet("SELECT COUNT(*) FROM ProgramTV WHERE WebID IN (1001,1002,1003,1004)"));
            Assert.Equal("Pelíšky", TestData.Hodnota("SELECT nazev FROM KinaPorady WHERE id_porad='9001'"));
            // The listings and productions are still stored, but their pictures are not fetched.
            Assert.False(File.Exists(cApp.PathPictures + "p1001.jpg"));
            Assert.False(File.Exists(cApp.PathPictures + "9001.jpg"));
        }

        [Fact]
        public void UpdatingAProgrammeKeepsItsRatingAndShowView()
        {
            TestData.Clear();
            TestData.AddStation(1, "ČT1", 1);
            cPolozkaPoradTV p = TestData.Program(7001, "ČT1", dnes.AddHours(20), 60, "Film", "f");
            // The second AddPrograms with the same WebID 7001 updates the existing row instead of
            // adding one.
            TestData.AddPrograms(p);
            p.Nazev = "Film 2";

            TestData.AddPrograms(p);

            Assert.Equal("Film 2", TestData.Hodnota("SELECT nazev FROM ProgramTV WHERE WebID=7001"));
            // These are the rating and showview that the first insert stored, and the update must
            // leave them in place.
            Assert.Equal("5", TestData.Hodnota("SELECT hodnoceni FROM ProgramTV WHERE WebID=7001"));
            Assert.Equal("1234", TestData.Hodnota("SELECT showview FROM ProgramTV WHERE WebID=7001"));
        }

        [Fact]
        public void OnlyANewerRequiredVersionCountsAsNewer()
        {
            MethodInfo novejsi = typeof(Autorization).GetMethod("ExistujeNovejsiVerze", BindingFlags.NonPublic | BindingFlags.Instance);
            // This needs ApplicationVersion to have at least three dot-separated parts.
            string[] v = cApp.ApplicationVersion.Split('.');
            int hlavni = Function.StringToInt(v[0]), zasadni = Function.StringToInt(v[1]), nepodstatna = Function.StringToInt(v[2]);
            Func<string, bool> jeNovejsi = verze => (bool)novejsi.Invoke(new Autorization(), new object[] { verze });

            // For a version of 3.2.7, "3.2.7" is not newer, "3.2.8" is newer, and "2.2.8" is not
            // newer despite its higher last part.
            Assert.False(jeNovejsi(hlavni + "." + zasadni + "." + nepodstatna));
            Assert.True(jeNovejsi(hlavni + "." + zasadni + "." + (nepodstatna + 1)));
            Assert.False(jeNovejsi((hlavni - 1) + "." + zasadni + "." + (nepodstatna + 1)));
        }

        [Fact]
        public void SwitchingDownloadsBackOnFromTheTrayStartsADownload()
        {
            TestData.Clear();
            cApp.Data.ConfigSet("datum_down", "0");
            // Nothing listens on the proxy port: the sign-in ends in a connection error, which
            // shows no dialog.
            cApp.Proxy.ProxyPort = TestData.VolnyPort().ToString();
            using (frmConsole f = new frmConsole())
            {
                MethodInfo klik = typeof(frmConsole).GetMethod("mnuStahovat_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // Clearing stahujThread first means the asserts only see a thread started by these
                // clicks.
                cApp.stahujThread = null;

                // The first click leaves no download thread, while the second starts one.
                klik.Invoke(f, new object[] { null, EventArgs.Empty });
                Assert.Null(cApp.stahujThread);
                klik.Invoke(f, new object[] { null, EventArgs.Empty });

                Assert.NotNull(cApp.stahujThread);
                // Join waits for the failed sign-in to finish, after which the download timer must
                // be running.
                cApp.stahujThread.Join();
                Assert.True(f.tmrDownload.Enabled);
            }
        }

        [Fact]
        public void WeatherTabShowsTheStoredRegionsAndDaysWithIcons()
        {
            // Stores the four weather rows, two regions with two days each.
            cApp.Data.KontrolaPocasi(Prihlaseni().pocasi);
            using (frmMain f = new frmMain())
            {
                // LoadPocasiComboBox is private; it fills the region list and selects "Brno".
                typeof(frmMain).GetMethod("LoadPocasiComboBox", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { "Brno" });

                ComboBox kraje = (ComboBox)Pole(f, "cmbPocasiVyber");
                // The regions come out as Brno then Praha, not in the order Prihlaseni added them.
                Assert.Equal(new[] { "Brno", "Praha" }, kraje.Items.Cast<string>());
                FlowLayoutPanel dny = (FlowLayoutPanel)Pole(f, "flowPocasi");
                Assert.Equal(2, dny.Controls.Count);
                foreach (Control den in dny.Controls)
                    Assert.NotNull(((PictureBox)Pole(den, "picImg")).Image);
                // The selected region is saved as the default under def_pocasi_kraj.
                Assert.Equal("Brno", cApp.Data.ConfigGet("def_pocasi_kraj"));
            }
        }
    }
}
