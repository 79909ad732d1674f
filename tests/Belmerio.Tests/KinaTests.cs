/*
 * Tests the cinema and theatre view by filling its tables and reading back the HTML page it writes
 * to the temp folder. Seed empties the tables, inserts venues with SQL and feeds separator-joined
 * records through cDataDownload's parsers via Zpracuj. Kina builds the form and loads the
 * programme, and Stranka reads the page that loading produced. Detail follows a detail link the
 * way the browser would and returns the window it opens. Tests that change the licence rows reset
 * them to none at the end.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// The "Kina" tab: showings and productions come in as kina.php / kina_porady.php bodies parsed
    /// by cDataDownload; the venues (from a sign-in reply) are put in with SQL.
    /// </summary>
    [Collection("app")]
    public class KinaTests
    {
        /// <summary>
        /// These are the separators the parsers expect. FS joins the fields of a record, RS ends
        /// each record, LS joins a production's links, and KV sits between a link's kind and its
        /// URL.
        /// </summary>
        const string FS = "\x12", RS = "\x13", LS = "\x11", KV = "\x10";
        /// <summary>
        /// Den is today, Pozdeji three days ahead and Konec five days ahead, all in yyyy-MM-dd
        /// form.
        /// </summary>
        static readonly string Den = DateTime.Today.ToString("yyyy-MM-dd");
        static readonly string Pozdeji = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd");
        static readonly string Konec = DateTime.Today.AddDays(5).ToString("yyyy-MM-dd");

        static T Pole<T>(object o, string name)
        {
            // Public is included so both designer-private and public fields can be reached. An
            // unknown name gives a NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        static object Volej(object o, string name, params object[] args)
        {
            // Reaches private instance methods. GetMethod without parameter types throws
            // AmbiguousMatchException if the name is overloaded.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// The licence rows a sign-in reply leaves: one "tv" licence valid until platnostDo, or none.
        /// </summary>
        static void Licence(DateTime? platnostDo)
        {
            // An empty list leaves no licence rows at all.
            ArrayList l = new ArrayList();
            if (platnostDo.HasValue)
                l.Add(new Licence { Nazev = "tv", PlatnostDo = platnostDo.Value, LicenceLink = "http://x.example/", LicenceText = "" });
            Volej(cApp.Data, "ZpracujLicence", l);
        }

        static void Zarizeni(string tabulka, string webId, string nazev, bool display)
        {
            // The table name is "Kina" or "Divadla" plus "Seznam". Rows go in with temp=1 and
            // [Order]=0, and display decides whether the venue is shown.
            TestData.Sql("INSERT INTO " + tabulka + "Seznam (WebID,Nazev,Adresa,Obec,PSC,Okres,Telefon,Display,[Order],temp) VALUES (@id,@n,'Ulice 1','Praha','11000','Praha','',@d,0,1)",
                "@id", webId, "@n", nazev, "@d", display);
            // Reloading makes the app's in-memory venue list see the new row.
            cApp.ReloadKulturniZarizeni();
        }

        /// <summary>
        /// Parses a kina.php (porady false) or kina_porady.php body holding the given records. The
        /// cDataDownload is made without its constructor, which runs a whole download; the picture
        /// list is set as the constructor sets it.
        /// </summary>
        static void Zpracuj(string tabulka, bool porady, params string[] zaznamy)
        {
            // An uninitialized object has every field null or zero, with field initializers
            // skipped as well, so any field the parsers use must be set by hand.
            cDataDownload d = (cDataDownload)FormatterServices.GetUninitializedObject(typeof(cDataDownload));
            typeof(cDataDownload).GetField("seznamOdrazku", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(d, new ArrayList());
            string f = Path.GetTempFileName();
            // The body is a fixed first line and CRLF, followed by the records, each ended by RS,
            // written in code page 1250.
            File.WriteAllText(f, "fe01ce2a7fbac8fafaed7c982a04e229\r\n" + string.Join(RS, zaznamy) + RS, Encoding.GetEncoding(1250));
            // The parsers return false on failure, which fails the test here.
            Assert.True(porady ? d.ZpracujSouborPoradyKin(f, tabulka) : d.ZpracujSouborProgramyKin(f, tabulka));
        }

        static string Porad(string id, string nazev, string typ, string zeme, string rezie, string hraji, string odkazy)
        {
            // Builds a 23-field cinema production in the order the parser reads it, with the cast
            // as field 21, the links as field 22 and the trailer URL last.
            return string.Join(FS, id, nazev, "Orig " + nazev, "Krátce o " + nazev, "Dlouze o " + nazev, typ, zeme, "0",
                "http://film.example/" + id, "8", "1234", "120 min", "", "Motto", "http://forum.example/" + id,
                rezie, "Scénárista", "Skladatel", "Kameraman", "Produkce", hraji, odkazy, "http://trailer.example/" + id);
        }

        /// <summary>
        /// Cinemas 101 (shown) and 102 (hidden), theatre 201.
        /// </summary>
        static void Seed()
        {
            // Empties all eight cinema and theatre tables, including the venue lists.
            foreach (string t in new[] { "Kina", "Divadla" })
                foreach (string s in new[] { "Seznam", "Program", "Porady", "PoradyOdkazy" })
                    TestData.Sql("DELETE FROM " + t + s);
            Zarizeni("Kina", "101", "Kino Svět", true);
            Zarizeni("Kina", "102", "Kino Skryté", false);
            Zarizeni("Divadla", "201", "Divadlo Na Rohu", true);

            // Showing 5001 runs today at venue 101 with times "17.30|20.00", which the page shows
            // as "17.30, 20.00". Showing 5002 only starts three days out, and 5003 belongs to
            // hidden venue 102.
            Zpracuj("kina", false,
                string.Join(FS, "5001", "101", "9001", Den, Konec, "17.30|20.00", "3D", Den),
                string.Join(FS, "5002", "101", "9002", Pozdeji, Konec, "18.00", "", Den),
                string.Join(FS, "5003", "102", "9001", Den, Konec, "16.00", "", Den));
            // Production 9001 has type "k" and two links; 9002 has type "g" and no links.
            Zpracuj("kina", true,
                Porad("9001", "Pelíšky", "k", "Česko", "Jan Hřebejk", "Miroslav Donutil, Jiří Kodet", "komentare" + KV + "http://kom.example/9001" + LS + "recenze" + KV + "http://rec.example/9001"),
                Porad("9002", "Obecná škola", "g", "Československo", "Jan Svěrák", "Václav Jakoubek", ""));
            Zpracuj("divadla", false, string.Join(FS, "7001", "201", "8001", Den, Konec, "19.00", "", Den));
            // The theatre production has 14 fields, fewer than a cinema production.
            Zpracuj("divadla", true, string.Join(FS, "8001", "Lakomec", "L'Avare", "Molière", "Komedie o lakotě", "c", "Francie", "0",
                "http://divadlo.example/8001", "0", "0", "0", "", ""));
        }

        static frmKina Kina()
        {
            frmKina f = new frmKina();
            f.LoadKultura(true);
            return f;
        }

        static string Stranka()
        {
            // Each load rewrites this page, so every call returns the latest state.
            return File.ReadAllText(Path.GetTempPath() + "365dni_kina.htm");
        }

        static string Html(string s)
        {
            // The page HTML-encodes its text, so non-ASCII names are compared in encoded form.
            // Plain ASCII strings match either way.
            return WebUtility.HtmlEncode(s);
        }

        static int Pocet(string tabulka)
        {
            // This is an unboxing cast, so it only works while COUNT(*) comes back as an int.
            return (int)TestData.Hodnota("SELECT COUNT(*) FROM " + tabulka);
        }

        /// <summary>
        /// Follows a detail link of the page as the browser would, and returns the detail window
        /// it opens with the page that window wrote.
        /// </summary>
        static frmDetailKina Detail(frmKina f, string id, out string stranka)
        {
            // Going back one second allows for coarse file timestamps, so the page written during
            // this call is still picked up.
            DateTime pred = DateTime.Now.AddSeconds(-1);
            // The URI ends in "_kino_detail_" plus the showing id, the same form as the page's
            // links, such as "_kino_detail_5001".
            WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(new Uri("file:///tmp/_kino_detail_" + id), "");
            Volej(f, "web_Navigating", f.web, e);
            // The handler cancels the navigation and opens the detail window itself.
            Assert.True(e.Cancel);
            // Takes the newest detail page written since pred; First throws if none was written.
            stranka = new DirectoryInfo(Path.GetTempPath()).GetFiles("~tmp_365*.html").Where(x => x.LastWriteTime >= pred)
                .OrderByDescending(x => x.LastWriteTime).Select(x => File.ReadAllText(x.FullName)).First();
            // Single requires exactly one detail window, which is why each test closes its window
            // in finally.
            return Application.OpenForms.OfType<frmDetailKina>().Single();
        }

        [Fact]
        public void ProgrammeListsTheShownVenuesShowings()
        {
            Seed();
            using (frmKina f = Kina())
            {
                string s = Stranka();
                Assert.Contains(Html("Kino Svět"), s);
                // The hidden venue and its showing 5003 are left off the page, and so is the
                // theatre programme.
                Assert.DoesNotContain(Html("Kino Skryté"), s);
                Assert.Contains(Html("Pelíšky"), s);
                Assert.Contains("17.30, 20.00", s);
                // Cinema type code "k" is expected to appear as "Komedie".
                Assert.Contains("<td>Komedie</td>", s);
                Assert.Contains(Html("Česko"), s);
                Assert.Contains(Html("Obecná škola"), s);
                Assert.Contains("<a href='_kino_detail_5001'>", s);
                Assert.DoesNotContain("Lakomec", s);
            }
        }

        [Fact]
        public void DayAndTypeNarrowTheProgramme()
        {
            Seed();
            using (frmKina f = Kina())
            {
                // Index 1 picks a day on which 5001 runs and 5002, which starts three days out,
                // does not.
                Pole<ToolStripComboBox>(f, "item_SelectDatum").SelectedIndex = 1;
                Assert.Contains(Html("Pelíšky"), Stranka());
                Assert.DoesNotContain(Html("Obecná škola"), Stranka());

                Pole<ToolStripComboBox>(f, "item_SelectDatum").SelectedIndex = 0;
                // the types the new database holds
                ToolStripComboBox typ = Pole<ToolStripComboBox>(f, "item_selectTypFilmu");
                // Selects type "g" by its language text, leaving only production 9002.
                typ.SelectedIndex = typ.Items.IndexOf(cApp.Lang.GetText("kina_typy_g"));
                Assert.Contains(Html("Obecná škola"), Stranka());
                Assert.DoesNotContain(Html("Pelíšky"), Stranka());
            }
        }

        [Fact]
        public void ExpandAndCollapseAllNeedNoDocument()
        {
            Seed();
            using (frmKina f = Kina())
            {
                // The test passes as long as neither click throws.
                Pole<ToolStripButton>(f, "toolStripButtonRozbalit").PerformClick();
                Pole<ToolStripButton>(f, "toolStripButtonSbalit").PerformClick();
            }
        }

        [Fact]
        public void EmptyPageSaysWhy()
        {
            Seed();
            TestData.Sql("DELETE FROM KinaProgram");
            using (frmKina f = Kina())
            {
                // With no showings and no licence, the page shows the licence_nenacteno text.
                Licence(null);
                f.LoadKultura();
                Assert.Contains(cApp.Lang.GetText("licence_nenacteno"), Stranka());

                DateTime konec = DateTime.Today.AddDays(-2);
                // A licence that ended two days ago makes the page offer LicenceOpen and show
                // licence_vyprsela formatted with that date.
                Licence(konec);
                f.LoadKultura();
                Assert.Contains("window.external.LicenceOpen()", Stranka());
                Assert.Contains(string.Format(cApp.Lang.GetText("licence_vyprsela"), konec), Stranka());

                // With no venues at all, the page shows nenastaveno_kino.
                foreach (string t in new[] { "KinaSeznam", "DivadlaSeznam" })
                    TestData.Sql("DELETE FROM " + t);
                cApp.ReloadKulturniZarizeni();
                f.LoadKultura();
                Assert.Contains(cApp.Lang.GetText("nenastaveno_kino"), Stranka());
            }
            // This reset runs only if the asserts above pass, so later tests start with no licence
            // rows.
            Licence(null);
        }

        [Fact]
        public void DetailShowsTheProductionWithItsLinks()
        {
            Seed();
            using (frmKina f = Kina())
            {
                string s;
                frmDetailKina d = Detail(f, "5001", out s);
                try
                {
                    Assert.Equal("Pelíšky", Pole<Label>(d, "labNazev").Text);
                    Assert.Contains("Jan Hřebejk", s);
                    Assert.Contains("Miroslav Donutil, Jiří Kodet", s);
                    Assert.Contains("<td class='cs_nadpis'>", s);
                    LinkLabel[] odkazy = Pole<FlowLayoutPanel>(d, "panelLinks").Controls.OfType<LinkLabel>().ToArray();
                    // The link kinds "komentare" and "recenze" are shown as captions, and each
                    // LinkLabel's Tag holds its URL.
                    Assert.Equal(new[] { "Komentáře", "Recenze" }, odkazy.Select(x => x.Text));
                    Assert.Equal("http://rec.example/9001", odkazy[1].Tag);
                    Assert.True(Pole<ToolStripButton>(d, "btnDetailNaWWW").Enabled);
                    Assert.True(Pole<ToolStripButton>(d, "btnDiskuze").Enabled);
                }
                finally
                {
                    d.Close();
                }
            }
        }

        [Fact]
        public void SearchFindsByTextAndByPerson()
        {
            Seed();
            using (frmKina f = Kina())
            using (Form okno = new Form())
            {
                // frmKina's panelModule is moved into a shown window before the search panel is
                // used.
                okno.Controls.Add(f.panelModule);
                okno.Show();
                Pole<ToolStripButton>(f, "toolStripButtonSearch").PerformClick();

                // "pel" matches production 9001's title despite the different case.
                f.txtText.Text = "pel";
                Pole<Button>(f, "btnHledej").PerformClick();
                Assert.Contains(Html("Pelíšky"), Stranka());
                Assert.DoesNotContain(Html("Obecná škola"), Stranka());

                f.txtText.Text = "";
                // The person box matches the director field of production 9002.
                Pole<TextBox>(f, "txtOsoba").Text = "Svěrák";
                Pole<Button>(f, "btnHledej").PerformClick();
                Assert.Contains(Html("Obecná škola"), Stranka());
                Assert.DoesNotContain(Html("Pelíšky"), Stranka());

                // Closing the search puts the full programme back.
                Pole<Button>(f, "btnSearchClose").PerformClick();
                Assert.Contains(Html("Pelíšky"), Stranka());
            }
        }

        [Fact]
        public void SearchFormsTodayOnlyAndDoubleClickOpenTheDetail()
        {
            Seed();
            using (frmKina f = Kina())
            using (Form okno = new Form())
            {
                okno.Controls.Add(f.panelModule);
                okno.Show();
                // Opens the separate search window, which the form keeps in refHledej.
                Volej(f, "btnProgramHledej_Click", null, EventArgs.Empty);
                frmKinaHledej h = Pole<frmKinaHledej>(f, "refHledej");
                // Ticking chcDnes sets the end date to today and disables the start date.
                Pole<CheckBox>(h, "chcDnes").Checked = true;
                Assert.Equal(DateTime.Now.ToShortDateString(), Pole<TextBox>(h, "txtDatumDo").Text);
                Assert.False(Pole<TextBox>(h, "txtDatumOd").Enabled);

                Pole<TextBox>(h, "txtText").Text = "pel";
                Pole<Button>(h, "btnHledej").PerformClick();
                DataGridView grid = Pole<DataGridView>(h, "dataGridViewHledej");
                // A current cell in row 0 is needed before the double-click, which opens the
                // detail for that hit.
                grid.CurrentCell = grid.Rows[0].Cells["nazev"];
                // OnDoubleClick is protected, so it is called through reflection.
                Volej(grid, "OnDoubleClick", EventArgs.Empty);
                frmDetailKina d = Application.OpenForms.OfType<frmDetailKina>().Single();
                Assert.Equal("Pelíšky", Pole<Label>(d, "labNazev").Text);
                d.Close();
            }
        }

        [Fact]
        public void SearchWithNoHitsSaysSo()
        {
            Seed();
            using (frmKina f = Kina())
            using (Form okno = new Form())
            {
                okno.Controls.Add(f.panelModule);
                okno.Show();
                Pole<ToolStripButton>(f, "toolStripButtonSearch").PerformClick();
                // Days 7 to 9 lie after Konec (day 5), so no showing runs in that range.
                Pole<TextBox>(f, "txtDatumOd").Text = DateTime.Today.AddDays(7).ToString("d");
                Pole<TextBox>(f, "txtDatumDo").Text = DateTime.Today.AddDays(9).ToString("d");
                // A valid licence makes the page report no hits instead of a licence problem.
                Licence(DateTime.Today.AddMonths(1));
                Pole<Button>(f, "btnHledej").PerformClick();
                Assert.Contains(cApp.Lang.GetText("kina_hlaska_nenalezen"), Stranka());
                Assert.DoesNotContain(Html("Pelíšky"), Stranka());
            }
            Licence(null);
        }

        [Fact]
        public void TheatreViewListsAndDetailsTheatreData()
        {
            Seed();
            // a showing downloaded again replaces its row
            Zpracuj("divadla", false, string.Join(FS, "7001", "201", "8001", Den, Konec, "19.00", "", Den));
            Assert.Equal(1, Pocet("DivadlaProgram"));
            using (frmKina f = Kina())
            {
                Pole<ToolStripButton>(f, "btnProgramDivadla").PerformClick();
                string s = Stranka();
                Assert.Contains("Divadlo Na Rohu", s);
                Assert.Contains("Lakomec", s);
                Assert.Contains("19.00", s);
                // Theatre type code "c" is expected to appear as "Činohra".
                Assert.Contains("<td>Činohra</td>", s);
                Assert.Contains("Francie", s);
                Assert.DoesNotContain(Html("Pelíšky"), s);

                frmDetailKina d = Detail(f, "7001", out s);
                try
                {
                    Assert.Equal("Lakomec", Pole<Label>(d, "labNazev").Text);
                    Assert.Contains("Komedie o lakotě", s);
                    Assert.True(Pole<ToolStripButton>(d, "btnDetailNaWWW").Enabled);
                }
                finally
                {
                    d.Close();
                }
            }
        }

        [Fact]
        public void ClearKinaEmptiesProgrammesProductionsAndLinks()
        {
            Seed();
            // Seed leaves DivadlaPoradyOdkazy empty, so a row is added to show that ClearKina
            // empties that table too.
            TestData.Sql("INSERT INTO DivadlaPoradyOdkazy (id_porad,typ,url) VALUES ('8001','recenze','http://rec.example/8001')");
            cApp.Data.ClearKina();
            // Only the programme, production and link tables are checked; the venue lists are not.
            foreach (string t in new[] { "Kina", "Divadla" })
                foreach (string s in new[] { "Program", "Porady", "PoradyOdkazy" })
                    Assert.Equal(0, Pocet(t + s));
        }
    }
}
