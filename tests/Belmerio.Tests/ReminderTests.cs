/*
 * Tests the programme detail window and reminders through the forms, WebScriptManager and
 * cApp.Data, then checks the stored reminders. xUnit creates a new instance for each test, so the
 * constructor rebuilds one station and four programmes before every test. Answer drives modal
 * windows from a UI timer so the blocking calls return. Vloz stores manual reminders directly,
 * SPravidelnym lists programmes with regular reminders, and Odberatelu counts event handlers so a
 * test can check that a closed window has unsubscribed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belmerio.Controls;
using Belmerio.forms.Modules;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// Programme detail and reminders: the detail window, the reminder dialog and the page's bell,
    /// firing, the start of the app, regular reminders and SMS. Programmes: 501 "Zprávy",
    /// 502 "Sportovní zprávy", 503 "Pelíšky" tomorrow, 504 "Zprávy" yesterday.
    /// </summary>
    [Collection("app")]
    public class ReminderTests
    {
        /// <summary>
        /// Runs before each test. Pelíšky gets an original title, an STDZ of "R", a picture file
        /// name and a link, so the detail window has every field filled.
        /// </summary>
        public ReminderTests()
        {
            TestData.Clear();
            TestData.AddStation(1, "ČT1", 1);
            cPolozkaPoradTV pelisky = TestData.Program(503, "ČT1", Zitra(20, 0), 90, "Pelíšky", "F");
            pelisky.NazevOriginal = "Cosy Dens";
            pelisky.STDZ = "R";
            pelisky.Obr1 = "p503.png";
            pelisky.Odkazy.Add(new cPoradOdkaz("recenze", "http://www.example.cz/recenze/503"));
            TestData.AddPrograms(
                TestData.Program(501, "ČT1", Zitra(19, 0), 30, "Zprávy", "Z"),
                TestData.Program(502, "ČT1", Zitra(19, 40), 15, "Sportovní zprávy", "O"),
                pelisky,
                TestData.Program(504, "ČT1", DateTime.Today.AddDays(-1).AddHours(19), 30, "Zprávy", "Z"));
        }

        [Fact]
        public void DetailWindowShowsTheProgrammeOnceWithItsData()
        {
            // With this setting the title label joins the original name after " / ". The finally
            // block sets it back to "0".
            cApp.Data.ConfigSet("detail_display_original", "1");
            // Writes a 4×4 PNG under the name stored in Obr1 so that picObr can load an image.
            Directory.CreateDirectory(cApp.PathDataFolder + "pictures");
            using (FileStream obr = File.Create(cApp.PathDataFolder + "pictures/p503.png"))
                new System.Drawing.Bitmap(4, 4).Save(obr, System.Drawing.Imaging.ImageFormat.Png);
            try
            {
                // The handler count before opening is compared after closing to show that the
                // window detaches from cApp.Data's events.
                int odberatelu = Odberatelu();
                // Opened twice, once by string id and once by int; Assert.Single then shows that
                // the second call reused the open window.
                cApp.ProgramDetail("503");
                cApp.ProgramDetail(503);
                frmDetail detail = Assert.Single(cApp.otevreneDetaily, d => d.Porad.Id == 503);
                Assert.Equal("Pelíšky / Cosy Dens", Find<Label>(detail, "labNazev").Text);
                Assert.Equal("ČT1", Find<Label>(detail, "labStanice").Text);
                Assert.Equal("20:00", Find<Label>(detail, "labOd").Text);
                // 20:00 plus 90 minutes gives 21:30.
                Assert.Equal("21:30", Find<Label>(detail, "labDo").Text);
                Assert.Equal("90" + cApp.Lang.GetText("frmDetail_delka"), Find<Label>(detail, "labDelka").Text);
                Assert.Equal(string.Format(cApp.Lang.GetText("frmDetail_hodnoceni_popi_x_z_10"), "5"), Find<Label>(detail, "labHodnoceni").Text);
                // An STDZ of "R" shows the rerun text followed by a line break.
                Assert.Equal(cApp.Lang.GetText("porad_typ_repriza") + "\r\n", Find<Label>(detail, "labSTDZ").Text);
                Assert.Equal("Recenze", Find<Panel>(detail, "panelLinks").Controls[0].Text);
                Assert.NotNull(Find<PictureBox>(detail, "picObr").Image);
                Assert.NotNull(Find<PictureBox>(detail, "picTyp").Image);

                detail.Close();
                Assert.DoesNotContain(detail, cApp.otevreneDetaily);
                Assert.Equal(odberatelu, Odberatelu());
            }
            finally
            {
                cApp.Data.ConfigSet("detail_display_original", "0");
            }
        }

        [Fact]
        public void ReminderSetFromTheDetailIsStoredAndCountedOnThePage()
        {
            List<int> pocty = new List<int>();
            // Collects each count that cApp.Data reports for 503, so the test can see what the
            // page would be told.
            ZmenaUpozorneniProPorad naStrance = delegate(int id, int pocet) { if (id == 503) pocty.Add(pocet); };
            cApp.Data.ZmenenoUpozorneniPorad += naStrance;
            cApp.ProgramDetail(503);
            frmDetail detail = cApp.otevreneDetaily.Find(d => d.Porad.Id == 503);
            try
            {
                ToolStripButton upozornit = (ToolStripButton)detail.Controls.OfType<ToolStrip>().Single().Items["toolStripButtonUpozorneni"];
                // The click opens the reminder dialog modally; the timer clicks btnNastavit inside
                // it. Null means no message box appeared.
                Assert.Null(Answer(upozornit.PerformClick, dialog => Find<Button>(dialog, "btnNastavit").PerformClick()));

                cUpozorneni ulozene = Assert.Single(cApp.Data.LoadSeznamUpozorneniProPorad(503));
                // The default time is the start minus cApp.UpozorneniPredem minutes, e.g. 20:00 −
                // 10 = 19:50.
                Assert.Equal(Zitra(20, 0).AddMinutes(-cApp.UpozorneniPredem), ulozene.Date);
                Assert.Equal(UpozorneniType.Manualni, ulozene.Typ);
                Assert.Equal(new[] { 1 }, pocty);
                // After setting, the toolbar button shows the reminder count in brackets.
                Assert.EndsWith("(1)", upozornit.Text);
            }
            finally
            {
                // cApp.Data outlives the test, so the handler must be removed.
                cApp.Data.ZmenenoUpozorneniPorad -= naStrance;
                detail.Close();
            }
        }

        [Fact]
        public void DialogRefusesWrongDatesAndStartedProgrammes()
        {
            frmNastavUpozorneni dialog = new frmNastavUpozorneni(503);
            dialog.Show();
            try
            {
                TextBox datum = Find<TextBox>(dialog, "txtDatum");
                Button nastavit = Find<Button>(dialog, "btnNastavit");
                // Three refused inputs, each paired with the key of its message text: a date that
                // cannot be parsed, an hour ago, and 21:30, which is the end of Pelíšky.
                string[][] pripady = {
                    new[] { "32.13.2026 25:99", "frmNastavUpozorneni_err_date" },
                    new[] { Cas(DateTime.Now.AddHours(-1)), "frmNastavUpozorneni_nelze_upo5" },
                    new[] { Cas(Zitra(21, 30)), "frmNastavUpozorneni_nelze_upo2" } };
                foreach (string[] pripad in pripady)
                {
                    datum.Text = pripad[0];
                    // Each refusal shows a message box; the timer closes it and its text is
                    // compared.
                    Assert.Equal(cApp.Lang.GetText(pripad[1]), Answer(nastavit.PerformClick, m => m.Close()));
                }
                // The dialog stays open after refusals, and nothing is stored.
                Assert.False(dialog.IsDisposed);
                Assert.False(cApp.Data.UpozorneniExistIDPorad(503));
            }
            finally
            {
                dialog.Close();
            }

            // Programme 504 started yesterday, so the dialog opens with its button disabled and
            // the error label shown.
            frmNastavUpozorneni zacal = new frmNastavUpozorneni(504);
            zacal.Show();
            Assert.False(Find<Button>(zacal, "btnNastavit").Enabled);
            Assert.True(Find<Label>(zacal, "labError").Visible);
            zacal.Close();
        }

        [Fact]
        public void DeleteAllInTheDialogsListDeletesTheManualRemindersAndCloses()
        {
            Vloz(503, Zitra(19, 0), 1, "", "", "");
            Vloz(503, Zitra(19, 30), 1, "", "", "");
            frmNastavUpozorneni dialog = new frmNastavUpozorneni(503);
            dialog.Show();
            // labItem4 brings up the dialog's list, which must hold both stored reminders.
            Find<Button>(dialog, "labItem4").PerformClick();
            Assert.Equal(2, Find<DataGridView>(dialog, "gridUpozorneni").Rows.Count);
            // Deleting all closes the dialog.
            Find<Button>(dialog, "btnDelAll").PerformClick();
            Assert.True(dialog.IsDisposed);
            Assert.False(cApp.Data.UpozorneniExistIDPorad(503));
        }

        [Fact]
        public void BellSetsAReminderSilentlyAndDeletesManualOnes()
        {
            // No Answer wraps these calls: a modal window would block the test, so the bell must
            // work without one. The first call sets the default reminder; the second call deletes
            // the manual reminder.
            WebScriptManager stranka = new WebScriptManager();
            stranka.ProgramUpozorneni("503");
            Assert.Equal(Zitra(20, 0).AddMinutes(-cApp.UpozorneniPredem), Assert.Single(cApp.Data.LoadSeznamUpozorneniProPorad(503)).Date);

            stranka.ProgramUpozorneni("503");
            Assert.False(cApp.Data.UpozorneniExistIDPorad(503));
        }

        [Fact]
        public void DueReminderRunsTheProgramPopsUpAndIsDeleted()
        {
            // {showview} of the programme is 1234 (TestData)
            string skript = Path.Combine(AppFixture.ConfigHome, "spust_1234.sh");
            // The script touches a file named after itself plus "." and its first argument. Run
            // with "ok", it creates spust_1234.sh.ok.
            File.WriteAllText(skript, "#!/bin/sh\ntouch '" + skript + ".'\"$1\"\n");
            // The script is made executable so the reminder can start it directly.
            Process.Start("chmod", "+x " + skript).WaitForExit();
            // Due a minute ago. {showview} in the command becomes 1234, and "ok" is passed as the
            // argument.
            Vloz(503, DateTime.Now.AddMinutes(-1), 1, Path.Combine(AppFixture.ConfigHome, "spust_{showview}.sh") + " ok", "", "");
            // The cache is reloaded so that GetUpozorneniTed sees the row just inserted.
            cApp.Data.LoadUpozorneniCache();

            cUpozorneni ted = Assert.Single(cApp.Data.GetUpozorneniTed(), u => u.WebID == 503);
            // Any modal window that firing opens is closed; no message box may appear.
            Assert.Null(Answer(ted.ProvedUpozorneni, m => m.Close()));

            // The popup window must be open, with the programme's title in its caption.
            frmPozor pozor = Application.OpenForms.OfType<frmPozor>().Single();
            Assert.Equal(string.Format(cApp.Lang.GetText("frmPozor_Text"), "Pelíšky"), pozor.Text);
            pozor.Close();
            Assert.False(cApp.Data.UpozorneniExistIDPorad(503));
            // The script runs as a separate process, so the test polls for its file for up to 50 ×
            // 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(skript + ".ok"); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(skript + ".ok"));
        }

        [Fact]
        public void ReminderStoredBeforeTheStartFiresAfterIt()
        {
            // Stored in an earlier run: this run's reminder cache does not hold it.
            DateTime datum = DateTime.Now.AddMinutes(-1);
            Vloz(501, datum, 1, "", "", "");
            Assert.DoesNotContain(cApp.Data.GetUpozorneniTed(), u => u.WebID == 501 && u.Date == datum);

            // Switched off for the console's start and restored in the finally block.
            bool stahovani = cApp.povolenoStahovani;
            cApp.povolenoStahovani = false;
            frmConsole console = new frmConsole();
            try
            {
                console.Show();
                // Showing the console reloads the cache, which now holds the older reminder, and
                // starts the reminder timer.
                Assert.Contains(cApp.Data.GetUpozorneniTed(), u => u.WebID == 501 && u.Date == datum);
                Assert.True(console.tmrUpozorneni.Enabled);

                // the tray item switches reminders off and on
                ToolStripItem mnuPozor = console.notifyIcon.ContextMenuStrip.Items["mnuPozor"];
                mnuPozor.PerformClick();
                // One click turns off both the flag and the timer, and the menu text changes to
                // match.
                Assert.False(cApp.UpozorneniZapnuto || console.tmrUpozorneni.Enabled);
                Assert.Equal(cApp.Lang.GetText("UpozorneniZapnuto_0"), mnuPozor.Text);
                mnuPozor.PerformClick();
                Assert.True(cApp.UpozorneniZapnuto && console.tmrUpozorneni.Enabled);
            }
            finally
            {
                // The console's handler is removed so that the shared cApp.Data no longer calls
                // into the disposed console.
                cApp.Data.ZmenenoUpozorneniPorad -= console.OnZmenenoUpozorneni;
                console.Dispose();
                cApp.povolenoStahovani = stahovani;
            }
        }

        [Fact]
        public void RegularRuleRemindsExactlyTheMatchingProgrammes()
        {
            // A disposed dialog shows that setting the regular reminder closed it.
            Assert.True(NastavPravidelne(501).IsDisposed);

            // SearchText "Zprávy" in the title, case-insensitive as SQL CE; 504 is over.
            Assert.Equal(new[] { 501, 502 }, SPravidelnym());
            Assert.False(cApp.Data.UpozorneniExistIDPorad(504));
            Assert.Equal(Zitra(19, 0).AddMinutes(-cApp.UpozorneniPredem), cApp.Data.LoadSeznamUpozorneniProPorad(501)[0].Date);

            // The bell on one of them: keep the rule, but not for this programme; the main
            // window takes clicks again.
            frmMain hlavni = new frmMain();
            hlavni.Show();
            // For a programme with a regular reminder, the bell opens a dialog. btnDelCurr deletes
            // the reminder for this programme only and keeps the rule.
            Answer(() => new WebScriptManager().ProgramUpozorneni("502"), d => Find<Button>(d, "btnDelCurr").PerformClick());
            // Enabled is read before Close, because closing would hide whether the main window was
            // left disabled.
            bool povoleno = hlavni.Enabled;
            hlavni.Close();
            Assert.True(povoleno);
            Assert.Equal(new[] { 501 }, SPravidelnym());

            // The rules list: its row, and "X" deletes the rule with its reminders.
            frmUpozorneni seznam = new frmUpozorneni();
            seznam.Show();
            try
            {
                // LoadData is called so that the grid holds the rule row.
                seznam.LoadData();
                DataGridView grid = seznam.gridUpozorneni;
                Assert.Equal("Zprávy", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["SearchText"].Value);
                Smaz(grid);
                Assert.Empty(grid.Rows);
                Assert.Empty(SPravidelnym());
            }
            finally
            {
                seznam.Close();
            }
        }

        [Fact]
        public void RecurringReminderDeletedInTheDialogsListGoesWithItsRule()
        {
            NastavPravidelne(501);
            List<int> pocty = new List<int>();
            ZmenaUpozorneniProPorad naStrance = delegate(int id, int pocet) { if (id == 501) pocty.Add(pocet); };
            cApp.Data.ZmenenoUpozorneniPorad += naStrance;
            frmNastavUpozorneni dialog = new frmNastavUpozorneni(501);
            dialog.Show();
            try
            {
                Find<Button>(dialog, "labItem4").PerformClick();
                DataGridView grid = Find<DataGridView>(dialog, "gridUpozorneni");
                // Deleting a recurring reminder asks a question, which is answered Yes. The rule
                // goes too, so 502 also loses its reminder.
                Answer(() => Smaz(grid), m => m.DialogResult = DialogResult.Yes);
                Assert.Empty(grid.Rows);
                // The page is told that 501 now has zero reminders.
                Assert.Equal(new[] { 0 }, pocty);
                Assert.Empty(SPravidelnym());
            }
            finally
            {
                cApp.Data.ZmenenoUpozorneniPorad -= naStrance;
                dialog.Close();
            }
        }

        [Fact]
        public void RuleEditorStoresTheMinutesTypedIntoAClearedBox()
        {
            // A rule with 15 minutes ahead, edited through frmPravidelne by its primary key.
            TestData.Sql("INSERT INTO PravidelneUpozorneni (SearchText,InName,InInfo1,InInfo2,ChcVlastni,typPoradu,IndexStanice,stanice,Minuty) VALUES ('Zprávy',1,0,0,0,0,0,'',15)");
            int pk = Convert.ToInt32(TestData.Hodnota("SELECT pkPravidelneUpozorneni FROM PravidelneUpozorneni"));
            using (frmPravidelne editor = new frmPravidelne(pk))
            {
                editor.Show();
                TextBox minuty = Find<TextBox>(editor, "txtMinutPredem");
                // Clearing the box and setting SelectedText mimics typing into an emptied box.
                minuty.Text = "";
                minuty.SelectedText = "5";
                Find<Button>(editor, "btnSave").PerformClick();
            }
            Assert.Equal(5, Convert.ToInt32(TestData.Hodnota("SELECT Minuty FROM PravidelneUpozorneni")));
        }

        [Fact]
        public void SmsReminderLogsTheGatewaysAnswer()
        {
            string data = Directory.CreateDirectory(Path.Combine(AppFixture.ConfigHome, "sms")).FullName;
            int port;
            Process server = TestData.SpustStandIn(data, out port);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                // SMSsender's WebClient goes through the default proxy (http_proxy when the app runs).
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                Vloz(503, DateTime.Now.AddMinutes(-1), 2, "", "777123456", "Pelíšky začínají");
                cApp.Data.LoadUpozorneniCache();
                // type2 2: no popup, only the SMS (on its own thread)
                Assert.Single(cApp.Data.GetUpozorneniTed(), u => u.WebID == 503).ProvedUpozorneni();
                DataRow zaznam = null;
                // The SMS goes out on another thread, so the log is polled for up to 100 × 100 ms
                // = 10 s.
                for (int i = 0; i < 100 && zaznam == null; i++)
                {
                    Thread.Sleep(100);
                    zaznam = SmsLog("Pelíšky začínají");
                }
                Assert.Equal("777123456", zaznam["Phone"]);
                // Without a credit file, the logged status is ErrorCredit.
                Assert.Equal("ErrorCredit", zaznam["status"]);

                // With credit, the number arrives as it was written, its "+" included.
                File.WriteAllText(Path.Combine(data, "sms_credit.txt"), "5\n");
                // Called directly, and the log is read right after, so this send logs before it
                // returns.
                new cUpozorneni { PhoneNumber = "+420777123456", PhoneText = "zaplaceno" }.SendSMSAlert();
                Assert.Equal("+420777123456", SmsLog("zaplaceno")["LastDestination"]);

                // An unreachable gateway is logged, and the process goes on.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", TestData.VolnyPort());
                new cUpozorneni { PhoneNumber = "777123456", PhoneText = "nedoručeno" }.SendSMSAlert();
                // SendSMSAlert returns without throwing, and no log row carries this text.
                Assert.Null(SmsLog("nedoručeno"));
            }
            finally
            {
                // The proxy is static and the server is a separate process, so both are restored
                // even when an assertion fails.
                WebRequest.DefaultWebProxy = proxy;
                server.Kill();
                server.WaitForExit();
            }
        }

        /// <summary>Ticks "regular" in the reminder dialog of the programme and sets it.</summary>
        private static frmNastavUpozorneni NastavPravidelne(int webId)
        {
            // The dialog is returned so that the caller can check whether setting closed it.
            frmNastavUpozorneni dialog = new frmNastavUpozorneni(webId);
            dialog.Show();
            Find<CheckBox>(dialog, "chcPravidlne").Checked = true;
            Find<Button>(dialog, "btnNastavit").PerformClick();
            return dialog;
        }

        /// <summary>Clicks the delete button of the grid's first row.</summary>
        private static void Smaz(DataGridView grid)
        {
            // OnCellClick is protected, so it is invoked through reflection with the btnDelete
            // column and row 0, as a click on that cell would raise CellClick.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["btnDelete"].Index, 0) });
        }

        /// <summary>Handlers on cApp.Data's reminder and state events.</summary>
        private static int Odberatelu()
        {
            // Field-like events keep their delegate in a private field of the same name. A null
            // field means no handler, and otherwise the invocation list gives the count.
            return new[] { "ZmenenoUpozorneniPorad", "ZmenenoStav" }.Sum(jmeno =>
            {
                Delegate d = (Delegate)typeof(DataManager).GetField(jmeno, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cApp.Data);
                return d == null ? 0 : d.GetInvocationList().Length;
            });
        }

        private static DateTime Zitra(int hodin, int minut)
        {
            return DateTime.Today.AddDays(1).AddHours(hodin).AddMinutes(minut);
        }

        /// <summary>The dialog's own date text (frmNastavUpozorneni.PrepoctiMinuty).</summary>
        private static string Cas(DateTime cas)
        {
            // Formats the date with the same short patterns as the dialog's date box, so that
            // parsing in the dialog matches.
            return cas.ToShortDateString() + " " + cas.ToShortTimeString();
        }

        private static T Find<T>(Control rodic, string jmeno) where T : Control
        {
            // Searches nested controls; Single throws when the name matches none or several.
            return (T)rodic.Controls.Find(jmeno, true).Single();
        }

        private static void Vloz(int webId, DateTime datum, int type2, string exec, string telefon, string text)
        {
            cUpozorneni u = new cUpozorneni();
            u.WebID = webId;
            u.Typ = UpozorneniType.Manualni;
            u.Date = datum;
            u.Type2 = type2;
            u.ExecProgram = exec;
            u.PhoneNumber = telefon;
            u.PhoneText = text;
            // Each insert must report success, or the test stops here.
            Assert.True(cApp.Data.UpozorneniInsert(u));
        }

        /// <summary>Programmes of the fixture that have a regular (type 2) reminder to come.</summary>
        private static int[] SPravidelnym()
        {
            // Only 501–503 are checked, because 504 is already over.
            return new[] { 501, 502, 503 }.Where(id => cApp.Data.LoadSeznamUpozorneniProPorad(id).Any(u => u.Typ == UpozorneniType.Pravidelne)).ToArray();
        }

        /// <summary>
        /// Runs akce; the modal window it opens (a message box or a dialog) is answered from a
        /// timer of the UI thread, so none stays open. Returns the message box's text, or null if
        /// no message box came.
        /// </summary>
        private static string Answer(Action akce, Action<Form> odpoved)
        {
            // The Windows Forms timer ticks through the UI thread's message loop, which keeps
            // running inside a modal window's own loop. The tick therefore fires while akce is
            // blocked showing the window.
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // OpenForms is copied first, because the answer may close forms while it is read.
                Form modal = new ArrayList(Application.OpenForms).Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null)
                    return;
                // Stopped before answering, so each call handles only the first modal window.
                timer.Stop();
                // Only forms with a private msgbox_text field count as message boxes; for other
                // dialogs, text stays null.
                FieldInfo zprava = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (zprava != null)
                    text = (string)zprava.GetValue(modal);
                odpoved(modal);
            };
            timer.Start();
            try
            {
                akce();
            }
            finally
            {
                // The timer is disposed once akce returns, whether or not a modal window ever
                // came.
                timer.Dispose();
            }
            return text;
        }

        private static DataRow SmsLog(string text)
        {
            // The first log row whose Text equals text, or null when there is none.
            return cApp.Data.LoadSMSLog().Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["Text"] == text);
        }
    }
}
