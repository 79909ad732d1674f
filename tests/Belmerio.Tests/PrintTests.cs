/*
 * Tests the print page and the licence display by driving the real forms against shared test data.
 * TriStanice seeds three stations and four programmes on one day. Tisk fills frmPrint, clicks its
 * button and reads back the HTML file that the click writes to the temp folder, so every print
 * check works on the page's text. The licence tests rewrite the licence table through Licence and
 * then read what frmLicenceInfo and the banner of frmMain show. The "app" collection keeps these
 * tests from running in parallel with the other classes that share the application's static state
 * and database.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Belmerio.Tests
{
    [Collection("app")]
    public class PrintTests
    {
        /// <summary>
        /// Resets the test data for the day den: Jedna gets 10:00 for 30 minutes and 20:00 for 90
        /// minutes, Dva gets 18:00 and Tri gets 19:00. The print tests never tick Tri, so its
        /// programme must stay off every page.
        /// </summary>
        private static void TriStanice(DateTime den)
        {
            TestData.Clear();
            TestData.AddStation(1, "Jedna", 1);
            TestData.AddStation(2, "Dva", 2);
            TestData.AddStation(3, "Tri", 3);
            TestData.AddPrograms(
                TestData.Program(101, "Jedna", den.AddHours(10), 30, "Zpravy jedna", "Z"),
                TestData.Program(102, "Jedna", den.AddHours(20), 90, "Film jedna", "F"),
                TestData.Program(201, "Dva", den.AddHours(18), 60, "Serial dva", "S"),
                TestData.Program(301, "Tri", den.AddHours(19), 60, "Sport tri", "O"));
        }

        /// <summary>
        /// Fills frmPrint as a user would, clicks Tisk and returns the page it wrote.
        /// </summary>
        private static string Tisk(DateTime den, bool seznam, bool jenomPozor, params string[] stanice)
        {
            // The page always goes to the same path. Deleting it first means the read at the end
            // sees only what this click wrote, and a click that wrote nothing fails on the read
            // instead of passing on an older page.
            string soubor = Path.GetTempPath() + "belmerioprint.htm";
            File.Delete(soubor);
            frmPrint frm = new frmPrint();
            try
            {
                // Showing the form first lets its Load event run before the test sets any input.
                frm.Show();
                frm.dtpDatum.Value = den;
                // A name missing from the list gives IndexOf -1, and SetItemChecked then throws,
                // so a misspelt station fails the test.
                foreach (string s in stanice)
                    frm.lstStanice.SetItemChecked(frm.lstStanice.Items.IndexOf(s), true);
                // Both radio buttons are set so the layout does not depend on the form's default.
                frm.rbSeznam.Checked = seznam;
                frm.rbSloupce.Checked = !seznam;
                frm.chcJenomPozor.Checked = jenomPozor;
                frm.btnTisk.PerformClick();
            }
            finally
            {
                // Closed even when a step throws, so no print form stays open for the next test.
                frm.Close();
            }
            return File.ReadAllText(soubor);
        }

        [Fact]
        public void PrintTodayForTwoStationsAsListAndInColumns()
        {
            TriStanice(DateTime.Today);

            // The list layout groups programmes under an h2 heading per ticked station, in time
            // order within each station.
            string seznam = Tisk(DateTime.Today, true, false, "Jedna", "Dva");
            Assert.Contains("<h2>Jedna</h2>", seznam);
            Assert.True(seznam.IndexOf("Zpravy jedna") < seznam.IndexOf("Film jedna"));
            Assert.True(seznam.IndexOf("Film jedna") < seznam.IndexOf("<h2>Dva</h2>"));
            Assert.True(seznam.IndexOf("<h2>Dva</h2>") < seznam.IndexOf("Serial dva"));
            // 20:00 is the start of Film jedna.
            Assert.Contains("20:00", seznam);
            Assert.DoesNotContain("Sport tri", seznam);
            Assert.DoesNotContain("<h2>Tri</h2>", seznam);
            Assert.DoesNotContain("/*", seznam);

            // The 4-column layout formats each programme with the TV template ProgramTVitem.
            string itemTV = cApp.Template.ProgramTVitem;
            // With the format "{1:HH:mm} {2}", Film jedna becomes "<p>20:00 Film jedna</p>". This
            // shows that argument 1 is the start and argument 2 is the title.
            cApp.Template.ProgramTVitem = "<p>{1:HH:mm} {2}</p>";
            try
            {
                string sloupce = Tisk(DateTime.Today, false, false, "Jedna", "Dva");
                Assert.Contains("<p>10:00 Zpravy jedna</p>", sloupce);
                Assert.Contains("<p>20:00 Film jedna</p>", sloupce);
                Assert.Contains("<p>18:00 Serial dva</p>", sloupce);
                // Each ticked station gets a column with a numbered id; only two are ticked, so
                // stanice3 must be absent.
                Assert.Contains("id='stanice2'", sloupce);
                Assert.DoesNotContain("Sport tri", sloupce);
                Assert.DoesNotContain("id='stanice3'", sloupce);
            }
            finally
            {
                // The template lives on the shared cApp, so it is restored for the other tests.
                cApp.Template.ProgramTVitem = itemTV;
            }
        }

        [Fact]
        public void OnlyWithReminderKeepsTheProgrammesWithAReminder()
        {
            // Tomorrow, so the reminder still lies ahead whenever the test runs.
            DateTime zitra = DateTime.Today.AddDays(1);
            TriStanice(zitra);
            // A manual reminder for 102 at 19:55 the next day, five minutes before its 20:00
            // start.
            TestData.Sql("INSERT INTO Upozorneni (WebID,[type],type2,datum) VALUES (102,1,1,@d)", "@d", zitra.AddHours(19).AddMinutes(55));

            string seznam = Tisk(zitra, true, true, "Jedna", "Dva");
            Assert.Contains("Film jedna", seznam);
            // The reminded programme is marked in red on the page.
            Assert.Contains("background-color:Red", seznam);
            Assert.DoesNotContain("Zpravy jedna", seznam);
            Assert.DoesNotContain("Serial dva", seznam);
            // Dva has no reminded programme, so its heading is left out as well.
            Assert.DoesNotContain("<h2>Dva</h2>", seznam);
        }

        /// <summary>
        /// Empties the licence table; with null the table stays empty, otherwise it gets one 'tv'
        /// row ending on datum.
        /// </summary>
        private static void Licence(DateTime? datum)
        {
            TestData.Sql("DELETE FROM licence");
            if (datum != null)
                TestData.Sql("INSERT INTO licence (licence,datum,link,link_text) VALUES ('tv',@d,'http://licence.example/prodlouzit','Licence TV programu')", "@d", datum.Value);
        }

        [Fact]
        public void LicenceDialogShowsTheStoredRow()
        {
            DateTime platnost = DateTime.Today.AddDays(40);
            Licence(platnost);

            frmLicenceInfo frm = new frmLicenceInfo();
            try
            {
                frm.Show();
                Assert.Equal("Informace o licenci", frm.Text);
                Assert.Equal("tv", frm.labNazevHodnota.Text);
                // "d" is the short date of the current culture, so the test holds in any locale.
                Assert.Equal(platnost.ToString("d"), frm.labPlatnostHodnota.Text);
                Assert.Equal("Licence TV programu", frm.labText.Text);
            }
            finally
            {
                frm.Close();
            }
        }

        /// <summary>
        /// One frmMain instance is checked in three licence states, and LoadInfoLicence is called
        /// again after each change of the table.
        /// </summary>
        [Fact]
        public void BannerTextMatchesTheLicenceDate()
        {
            frmMain main = new frmMain();
            try
            {
                // Found recursively by name; [0] throws if the label is missing.
                Control banner = main.Controls.Find("labLIcenceKlik", true)[0];

                Licence(null);
                main.LoadInfoLicence();
                Assert.Equal(cApp.Lang.GetText("licence_nenacteno"), banner.Text);

                DateTime konec = DateTime.Today.AddDays(-2);
                Licence(konec);
                main.LoadInfoLicence();
                Assert.Contains("skončila " + konec.ToString("d"), banner.Text);

                // Now plus three days, not Today, so the end lies three full days ahead whatever
                // the time of day.
                Licence(DateTime.Now.AddDays(3));
                main.LoadInfoLicence();
                Assert.Contains("zbývá dní: 3.", banner.Text);
            }
            finally
            {
                // The licence row is removed afterwards so that later tests start without one.
                main.Dispose();
                Licence(null);
            }
        }
    }
}
