/*
 * Drives the settings panel (frmSetup) as a user would. Each test loads the panel with PanelLoad,
 * sets controls found through C and presses buttons through Klik or Uloz. It then checks the
 * Config table, the static cApp settings, the main window and the generated output. The
 * constructor snapshots the Config rows and cApp's in-memory settings, installs a fresh proxy
 * object and main window, empties test data and shows the form. Dispose writes that snapshot back,
 * so one test's saves don't carry into the next. Message boxes and the file dialog are answered by
 * WinForms timers that tick while their modal loop runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Belmerio.Controls;
using Belmerio.forms.Modules;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// The settings tab driven through its controls, as the user does, each save read back by the
    /// code that uses the setting. Every test runs with a main window (not shown) as
    /// cApp.refFrmMain and puts the Config table and the settings cApp keeps in memory back
    /// afterwards.
    /// </summary>
    [Collection("app")]
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// Snapshot of every Config row, filled by the constructor and written back row by row in
        /// Dispose.
        /// </summary>
        private readonly DataTable config = new DataTable();
        /// <summary>
        /// Field initialisers run before the constructor body, so these capture cApp's values
        /// before this test replaces the proxy or any save changes them.
        /// </summary>
        private readonly cKonfiguraceProxy proxy = cApp.Proxy;
        private readonly int dnyDopredu = cApp.dnyDopredu, dnyZpet = cApp.dnyZpet;
        private readonly bool stahovatKina = cApp.StahovatKina, stahovatObrazky = cApp.StahovatObrazky, showView = cApp.ShowView, hodnoceni = cApp.Hodnoceni;
        /// <summary>
        /// Created before the constructor makes it cApp.refFrmMain; the asserts read its page bar,
        /// station list and refresh flags to see what a save pushed into the running window.
        /// </summary>
        private readonly frmMain main = new frmMain();
        private readonly frmSetup setup = new frmSetup();

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup and Dispose run around every
        /// test.
        /// </summary>
        public SetupTests()
        {
            // The adapter opens and closes the connection for Fill itself; the using only releases
            // it afterwards.
            using (SqlCeConnection conn = new SqlCeConnection { ConnectionString = cApp.Data.ConnectionString })
            {
                new SqlCeDataAdapter("SELECT ConfigKey, ConfigValue FROM Config", conn).Fill(config);
            }
            // A blank proxy object, so saves in the test act on this one and the original goes
            // back in Dispose.
            cApp.Proxy = new cKonfiguraceProxy();
            cApp.refFrmMain = main;
            TestData.Clear();
            // Showing the form makes its controls visible, which PerformClick needs: a button that
            // can't be selected ignores it.
            setup.Show();
        }

        public void Dispose()
        {
            // Config is emptied first so keys the test added disappear, then each snapshot row is
            // reinserted with parameters so values keep their type.
            TestData.Sql("DELETE FROM Config");
            foreach (DataRow r in config.Rows)
                TestData.Sql("INSERT INTO Config (ConfigKey, ConfigValue) VALUES (@k, @v)", "@k", r[0], "@v", r[1]);
            cApp.Proxy = proxy;
            cApp.dnyDopredu = dnyDopredu;
            cApp.dnyZpet = dnyZpet;
            cApp.StahovatKina = stahovatKina;
            cApp.StahovatObrazky = stahovatObrazky;
            cApp.ShowView = showView;
            cApp.Hodnoceni = hodnoceni;
            // Username and Password are not snapshotted; they always end empty, whatever they held
            // before the test.
            cApp.Username = "";
            cApp.Password = "";
            cApp.refFrmMain = null;
            // The forms are disposed after the statics are reset, and Clear runs last to empty the
            // tables this test filled.
            setup.Dispose();
            main.Dispose();
            TestData.Clear();
        }

        /// <summary>
        /// Finds a control by name anywhere under the module panel. No match throws
        /// IndexOutOfRangeException and a control of another type throws InvalidCastException, so a
        /// renamed control fails the test at once.
        /// </summary>
        private T C<T>(string name) where T : Control
        {
            return (T)setup.panelModule.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks a button as the user does: its page of the settings is brought to the front
        /// first (a button on a hidden page takes no click).
        /// </summary>
        private void Klik(string name)
        {
            Klik(C<Button>(name));
        }

        private static void Klik(Button btn)
        {
            // Walks from the button up to the form and selects every TabPage on the way in its
            // TabControl, so a button on a page nested inside another page becomes visible at each
            // level.
            for (Control c = btn; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            btn.PerformClick();
        }

        private void Uloz()
        {
            Klik("btnUlozit");
        }

        /// <summary>
        /// Returns the scalar as text: count(*) becomes "0" for an empty table, and a null or
        /// DBNull result becomes an empty string.
        /// </summary>
        private static string Skalar(string sql)
        {
            return Convert.ToString(TestData.Hodnota(sql));
        }

        /// <summary>
        /// Answers Yes to every message box the action opens (the import asks and reports).
        /// </summary>
        private static void SOdpovediAno(Action action)
        {
            // A WinForms timer ticks on the UI thread and keeps ticking while a message box runs
            // its own modal loop. Every 100 ms, each open modal form gets DialogResult Yes, which
            // closes it.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                // OpenForms is copied first because closing a form while enumerating the live
                // collection would change it under the loop.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    if (f.Modal)
                        f.DialogResult = DialogResult.Yes;
            };
            t.Start();
            // The timer is disposed even if the action throws, so it can't answer dialogs opened
            // later by another test.
            try { action(); }
            finally { t.Dispose(); }
        }

        [Fact]
        public void GeneralSettingsAreReadBackWhereTheProgramUsesThem()
        {
            // Five stations with orders 1 to 5, so that pages of two give three pages.
            for (int i = 1; i <= 5; i++)
                TestData.AddStation(i, "S" + i, i);
            // PanelLoad fills the controls from the stored settings; only the values changed after
            // it differ in what Uloz saves.
            setup.PanelLoad();

            C<NumericUpDown>("numDnyZpet").Value = 3;
            C<NumericUpDown>("numDnyDopredu").Value = 7;
            C<CheckBox>("chcStahovatKina").Checked = false;
            C<CheckBox>("chcShowView").Checked = false;
            C<CheckBox>("chcStrankovani").Checked = true;
            C<NumericUpDown>("numTvNaStrance").Value = 2;
            C<CheckBox>("chcXmltv").Checked = true;
            C<TextBox>("txtXmltvPort").Text = "6161";
            C<ComboBox>("cmbKlikPozor").SelectedIndex = 1;
            C<NumericUpDown>("numMinutPredem").Value = 25;
            Assert.Contains("czech.xml", C<ComboBox>("cmbJazyk").Items.Cast<object>().Select(o => o.ToString()));
            DataGridView css = C<DataGridView>("gridCss");
            // Row 0 of the CSS grid is the rule the generated page writes as body {
            // background-color: ... }, as the last assertion shows.
            css.Rows[0].Cells[1].Value = "#123456";
            Uloz();

            Assert.Equal(cApp.Lang.GetText("frmSetup_ulozeno"), C<Label>("labStav").Text);
            // days: stored for the next start and used now
            Assert.Equal("3", cApp.Data.ConfigGet("datum_zpet", "14"));
            Assert.Equal(3, cApp.dnyZpet);
            Assert.Equal(7, cApp.dnyDopredu);
            Assert.False(cApp.ConfStahovatKina);
            Assert.False(cApp.StahovatKina);
            Assert.False(cApp.ShowView);
            // pages of 2: the main window's page buttons and the pages the data layer assigns
            ToolStrip barStr = (ToolStrip)main.Controls.Find("barStr", true)[0];
            // With 5 stations and 2 per page, 5 / 2 rounded up gives 3 page buttons, and station i
            // (counted from 0) lands on page i / 2: 0, 0, 1, 1, 2.
            Assert.Equal(3, barStr.Items.Count);
            Assert.Equal(new[] { 0, 0, 1, 1, 2 }, cApp.Data.LoadSeznamTVStanic().ConvertAll(s => s.Page).ToArray());
            // The save also marks the TV page for a refresh when the main window is next
            // activated.
            Assert.True(main.RefreshTVOnActiv);
            // read by frmConsole at the next start, by the page's bell and by frmPravidelne
            Assert.Equal("1", cApp.Data.ConfigGet("xmltv_server", "0"));
            Assert.Equal("6161", cApp.Data.ConfigGet("xmltv_server_port", "6060"));
            Assert.Equal(1, cApp.ConfKlikWebPozor);
            Assert.Equal("25", cApp.Data.ConfigGet("pravidelne_minut_predem", "10"));
            Assert.Equal("czech.xml", cApp.Data.ConfigGet("lang_file"));
            // The colour reaches both the CSS file on disk and the HTML the generator builds, not
            // only the grid cell.
            Assert.Contains("background-color: #123456", File.ReadAllText(cApp.PathCSSfilename));
            Assert.Contains("body { background-color: #123456; }", new cProgramGenerator().TV_GenerateHTMLStandart());
        }

        [Fact]
        public void AccountAndProxyAreStoredAndTheNextRequestGoesThroughTheProxy()
        {
            // Port 0 lets the system choose a free port; the proxy port field is later set to it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Accepts one connection, keeps its first line (the HTTP request line) and answers a
            // minimal HTTP/1.0 response whose two-byte body is "ok".
            Task<string> pozadavek = Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    string radek = new StreamReader(s).ReadLine();
                    byte[] odpoved = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nok");
                    s.Write(odpoved, 0, odpoved.Length);
                    return radek;
                }
            });
            setup.PanelLoad();
            C<TextBox>("txtUzivatel").Text = "novak";
            C<TextBox>("txtHeslo").Text = "h1";
            // The account has its own save button and is stored before Uloz saves the proxy.
            Klik("btnUlozitUcet");
            C<CheckBox>("chcProxy").Checked = true;
            C<TextBox>("txtProxyServer").Text = "127.0.0.1";
            C<TextBox>("txtProxyPort").Text = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Uloz();

            Assert.Equal("novak", cApp.Data.ConfigGet("username"));
            Assert.Equal("h1", cApp.Password);
            Assert.Equal("novak", setup.labPrihlasenyUzivatel.Text);
            // The body "ok" is what the listener sends, so this shows the request went to the
            // proxy address the save configured.
            Assert.Equal("ok", cApp.Down.GetUrl("http://program.tvguide.example/televize_seznam.php"));
            // A request sent to a proxy carries the absolute URL in its request line, so the line
            // starts with GET and the full address; Result waits for the listener task to finish.
            Assert.StartsWith("GET http://program.tvguide.example/televize_seznam.php ", pozadavek.Result);
            listener.Stop();
        }

        [Fact]
        public void ANonNumericPortRefusesTheWholeSave()
        {
            setup.PanelLoad();
            C<NumericUpDown>("numDnyZpet").Value = 1;
            C<CheckBox>("chcProxy").Checked = true;
            C<TextBox>("txtProxyServer").Text = "127.0.0.1";
            // "8o8o" has the letter o in place of zeros, so it isn't a number.
            C<TextBox>("txtProxyPort").Text = "8o8o";
            Uloz();

            // The save is refused as a whole: the error shows, no proxy port is stored, the day
            // count set above isn't stored either (ConfigGet falls back to 14), and the proxy
            // stays off.
            Assert.Equal(cApp.Lang.GetText("frmSetup_chybny_port"), C<Label>("labStav").Text);
            Assert.Equal("", cApp.Data.ConfigGet("proxy_port"));
            Assert.Equal("14", cApp.Data.ConfigGet("datum_zpet", "14"));
            Assert.False(cApp.Proxy.isProxy);

            // The proxy is turned off and the XMLTV port emptied. The same port error comes back,
            // and ConfigGet still yields 6060, its default.
            C<CheckBox>("chcProxy").Checked = false;
            C<TextBox>("txtXmltvPort").Text = "";
            Uloz();
            Assert.Equal(cApp.Lang.GetText("frmSetup_chybny_port"), C<Label>("labStav").Text);
            Assert.Equal("6060", cApp.Data.ConfigGet("xmltv_server_port", "6060"));
        }

        [Fact]
        public void StationOrderAndChannelsAreTheOrderTheTvPageLoads()
        {
            TestData.AddStation(1, "A", 1);
            TestData.AddStation(2, "B", 2);
            TestData.AddStation(3, "C", 3);
            setup.PanelLoad();
            // The station list's first child holds one item control per station, in the order
            // shown: A, B, C.
            Control.ControlCollection polozky = C<cStaniceList>("staniceList").Controls[0].Controls;
            // btnNext on the first item moves A one place down, giving B, A, C. The item at index
            // 2 is C in both orders, and its channel is set to 7.
            Klik((Button)polozky[0].Controls.Find("btnNext", false)[0]);
            ((TextBox)polozky[2].Controls.Find("txtChanel", false)[0]).Text = "7";
            Uloz();

            List<cStaniceTV> stanice = cApp.Data.LoadSeznamTVStanic();
            Assert.Equal(new[] { "B", "A", "C" }, stanice.ConvertAll(s => s.Nazev).ToArray());
            Assert.Equal("7", stanice[2].Chanel);
            // The save refreshes the main window's station list as well as the table.
            Assert.Equal(new[] { "B", "A", "C" }, main.StaniceTV.ConvertAll(s => s.Nazev).ToArray());

            // back to the default order (by WebID)
            Klik("btnStaniceVychozi");
            Uloz();
            Assert.Equal(new[] { "A", "B", "C" }, cApp.Data.LoadSeznamTVStanic().ConvertAll(s => s.Nazev).ToArray());
        }

        [Fact]
        public void VenuesShownAndTheirOrderAreSaved()
        {
            // Two cinemas, both shown, in order k1 then k2. TestData.Clear doesn't empty
            // KinaSeznam, so the finally block removes them.
            TestData.Sql("INSERT INTO KinaSeznam (WebID,Nazev,Obec,Display,[Order],temp) VALUES ('k1','Kino 1','Praha',1,1,0)");
            TestData.Sql("INSERT INTO KinaSeznam (WebID,Nazev,Obec,Display,[Order],temp) VALUES ('k2','Kino 2','Brno',1,2,0)");
            try
            {
                setup.PanelLoad();
                CheckedListBox lst = C<CheckedListBox>("lstKultura");
                // Selecting Kino 2 and moving it up gives k2, k1. Item 1 is then Kino 1, which is
                // unchecked and so saved with Display false.
                lst.SelectedIndex = 1;
                Klik("btnKulturaNahoru");
                lst.SetItemChecked(1, false);
                Uloz();

                // Only the cinemas are compared; venues of other types in the list are ignored.
                List<cKulturniZarizeni> kina = cApp.KulturniZarizeni.FindAll(k => k.Typ == TypKultury.kina);
                Assert.Equal(new[] { "k2", "k1" }, kina.ConvertAll(k => k.WebID).ToArray());
                Assert.Equal(new[] { true, false }, kina.ConvertAll(k => k.Display).ToArray());
                Assert.True(main.RefreshKulturaOnActiv);
            }
            finally
            {
                // Removes the two rows and reloads cApp's venue list so later tests don't see
                // them.
                TestData.Sql("DELETE FROM KinaSeznam WHERE WebID IN ('k1','k2')");
                cApp.ReloadKulturniZarizeni();
            }
        }

        [Fact]
        public void ClearingTvProgrammeCinemaDataAndTheSmsLog()
        {
            TestData.AddStation(1, "A", 1);
            TestData.AddPrograms(TestData.Program(101, "A", DateTime.Now.AddHours(1), 30, "Zprávy", "Z"));
            TestData.Sql("INSERT INTO KinaProgram (id_web_program,id_web_kina,id_porad) VALUES ('p1','k1','f1')");
            TestData.Sql("INSERT INTO SMSLog (Phone,[Text],status) VALUES ('777','text','OK')");
            // A recent last_kina date; after the cinema data is cleared, it must read back as
            // DateTime.MinValue.
            cApp.Data.ConfigSet("last_kina", DateTime.Now.ToString(cApp.CurrentCulture));
            setup.PanelLoad();
            // One SMS row before clearing, so the empty grid afterwards shows the grid was
            // reloaded, not only the table emptied.
            Assert.Equal(1, C<DataGridView>("gridSms").Rows.Count);

            // Each clear button sits on its own page; Klik selects that page before clicking.
            Klik("btnSmazatTv");
            Klik("btnSmazatKina");
            Klik("btnSmsSmazat");

            Assert.Equal("0", Skalar("SELECT count(*) FROM ProgramTV"));
            Assert.Equal("0", Skalar("SELECT count(*) FROM KinaProgram"));
            Assert.Equal(DateTime.MinValue, cApp.ConfLastDownloadKina);
            Assert.Equal("0", Skalar("SELECT count(*) FROM SMSLog"));
            Assert.Equal(0, C<DataGridView>("gridSms").Rows.Count);
            Assert.True(main.RefreshTVOnActiv);
        }

        [Fact]
        public void AnExportImportedAfterClearingRestoresSettingsAndReminders()
        {
            string soubor = Path.Combine(AppFixture.ConfigHome, "zaloha.xml");
            // One Config value, one reminder due tomorrow and one regular reminder are exported,
            // deleted, and expected back after the import.
            cApp.Data.ConfigSet("SMS_email", "dorucenky@example.cz");
            TestData.Sql("INSERT INTO Upozorneni (WebID,[type],type2,datum,[exec],phone,message) VALUES (5001,1,1,@d,'','','')", "@d", DateTime.Now.AddDays(1));
            TestData.Sql("INSERT INTO PravidelneUpozorneni (SearchText,InName,InInfo1,InInfo2,ChcVlastni,typPoradu,IndexStanice,stanice,Minuty) VALUES ('Zprávy',1,0,0,0,0,0,'',15)");
            // as btnExport / btnImport do with the picked file
            cApp.Data.ExportConfiguration().Save(soubor);
            TestData.Sql("DELETE FROM Upozorneni");
            TestData.Sql("DELETE FROM PravidelneUpozorneni");
            cApp.Data.ConfigSet("SMS_email", "");

            XmlDataDocument xml = new XmlDataDocument();
            xml.Load(soubor);
            // The import asks for confirmation and reports its result; SOdpovediAno answers Yes to
            // both so the call can return.
            SOdpovediAno(() => cApp.Data.ImportConfiguration(xml, true));

            Assert.Equal("dorucenky@example.cz", cApp.Data.ConfigGet("SMS_email"));
            Assert.Equal("5001", Skalar("SELECT WebID FROM Upozorneni WHERE [type]=1"));
            Assert.Equal("Zprávy 15", Skalar("SELECT SearchText || ' ' || Minuty FROM PravidelneUpozorneni"));
        }

        [Fact]
        public void ImportingAFileThatIsNotXmlSaysSoAndTheProgramGoesOn()
        {
            string soubor = Path.Combine(AppFixture.ConfigHome, "neni.xml");
            File.WriteAllText(soubor, "toto není XML");
            string zprava = null;
            // The file dialog gets the file's name and Open; the message box is read and closed.
            Timer t = new Timer();
            // At each tick the timer handles whichever modal form is open: first the file dialog,
            // recognised by its empty file-name combo, then the message box.
            t.Interval = 100;
            t.Tick += delegate
            {
                Form modal = new System.Collections.ArrayList(Application.OpenForms).Cast<Form>().FirstOrDefault(f => f.Modal);
                // Once the name is filled in, the combo is no longer empty, so a later tick never
                // types into it again.
                ComboBox jmeno = modal == null ? null : modal.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
                if (jmeno != null)
                {
                    jmeno.Text = soubor;
                    modal.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                else if (modal != null)
                {
                    // The message box form keeps its text in a non-public msgbox_text field, read
                    // here by reflection before the form is closed.
                    zprava = (string)modal.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(modal);
                    modal.Close();
                }
            };
            t.Start();
            // Klik selects the page and presses Import; it returns only after both modal forms
            // have closed.
            try { Klik("btnImport"); }
            finally { t.Dispose(); }

            // zprava stays null if no message box appeared, which fails this check.
            Assert.Equal(cApp.Lang.GetText("config_restore_err"), zprava);
        }
    }
}
