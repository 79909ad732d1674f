/*
 * Builds the TV page's HTML directly with cProgramGenerator and checks which programmes appear.
 * Before each test, the constructor empties the data and loads two stations with five programmes
 * today and two tomorrow. Page sets the generator's filters as frmMain does and picks the list or
 * the grid generator. Porady pulls the programme ids out of the HTML in ascending order, so
 * assertions don't depend on layout order. The last test shows a real main window to check its
 * title and the grid preview bubble.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Belmerio.Tests
{
    /// <summary>
    /// The main window's TV page. frmMain.LoadDataStranky copies its date and combo indexes into a
    /// cProgramGenerator and writes the page it returns; Page does the same.
    /// </summary>
    [Collection("app")]
    public class TvPageTests
    {
        /// <summary>
        /// Read once, when the class is first used; every test builds its programmes relative to
        /// this midnight.
        /// </summary>
        private static readonly DateTime Dnes = DateTime.Today;

        /// <summary>
        /// Runs before each test; the programmes a test adds remain until the next constructor's
        /// Clear.
        /// </summary>
        public TvPageTests()
        {
            TestData.Clear();
            TestData.AddStation(1, "ČT1", 1);
            TestData.AddStation(2, "Nova", 2);
            TestData.AddPrograms(
                TestData.Program(11, "ČT1", Dnes.AddHours(6), 150, "Dobré ráno", "Z"),
                TestData.Program(12, "ČT1", Dnes.AddHours(19), 45, "Události", "Z"),
                TestData.Program(13, "ČT1", Dnes.AddHours(20), 120, "Večerní film", "f"),
                TestData.Program(21, "Nova", Dnes.AddHours(18), 90, "Sportovní noviny", "O"),
                TestData.Program(22, "Nova", Dnes.AddHours(20.5), 60, "Ulice", "S"),
                TestData.Program(31, "ČT1", Dnes.AddDays(1).AddHours(8), 30, "Zítřejší zprávy", "Z"),
                TestData.Program(32, "Nova", Dnes.AddDays(1).AddHours(20), 60, "Zítřejší Ulice", "S"));
        }

        // zobrazitOd / typ: indexes of frmMain's combos ("show from": 1 = from the start, 13 = 20:00).
        private static string Page(DateTime den, int zobrazitOd, int typ, bool mrizka)
        {
            cProgramGenerator program = new cProgramGenerator();
            program.FilterPage = -1;
            program.FilterMrizka = mrizka;
            program.FilterActualDate = den;
            program.FilterTimeIndex = zobrazitOd;
            program.FilterTypeIndex = typ;
            program.FilterEnabledTimeZone = true;
            return mrizka ? program.TV_GenerateHTMLMrizka() : program.TV_GenerateHTMLStandart();
        }

        private static int[] Porady(string html)
        {
            // Each id='porad<N>' attribute gives one number. Sorting makes the result independent
            // of station and time order, while a duplicate would still show up.
            return Regex.Matches(html, "id='porad(\\d+)'").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void DayListShowsEachStationWithItsProgrammes()
        {
            string html = Page(Dnes, 1, 0, false);

            Assert.Equal(new[] { 11, 12, 13, 21, 22 }, Porady(html));
            Assert.Contains("<span>ČT1</span>", html);
            Assert.Contains("<span>Nova</span>", html);
            // The time link and the title link for programme 22 sit side by side; 20.5 hours after
            // midnight is shown as 20:30.
            Assert.Contains(">20:30</a> <a href='#' class='nazev' id='detail_22link' onclick='ShowDetail(22);return false;'>Ulice</a>", html);
            // Titles are HTML-encoded, so the check looks for the encoded form of the accented
            // text.
            Assert.Contains(WebUtility.HtmlEncode("Dobré ráno"), html);
            Assert.DoesNotContain("/*", html);
        }

        [Fact]
        public void NextDayShowsTomorrowsProgrammes()
        {
            Assert.Equal(new[] { 31, 32 }, Porady(Page(Dnes.AddDays(1), 1, 0, false)));
        }

        // "Večerní film" has its type code in lower case, which SQL Server Compact matches too.
        [Fact]
        public void TypeFilterKeepsOnlyThatTypeInEitherCase()
        {
            // Type index 2 keeps only programme 13, whose type code is lower case, and index 6
            // keeps the two morning and evening Z programmes of ČT1.
            Assert.Equal(new[] { 13 }, Porady(Page(Dnes, 1, 2, false)));
            Assert.Equal(new[] { 11, 12 }, Porady(Page(Dnes, 1, 6, false)));
        }

        [Fact]
        public void ShowFrom20DropsProgrammesEndedBefore20()
        {
            // From 20:00, programmes 11 (6:00–8:30), 21 (18:00–19:30) and 12 (19:00–19:45) have
            // ended; 13 (20:00–22:00) and 22 (20:30–21:30) remain.
            Assert.Equal(new[] { 13, 22 }, Porady(Page(Dnes, 13, 0, false)));
        }

        [Fact]
        public void AProgrammeRunningPastMidnightEndsOnTheNextDay()
        {
            // It starts at 23:00 and lasts 90 minutes, so it ends at 00:30, which TestData.Program
            // stores as "0.30" with today's date.
            TestData.AddPrograms(TestData.Program(14, "ČT1", Dnes.AddHours(23), 90, "Noční film", "F"));

            string html = Page(Dnes, 16, 0, false);
            Assert.Equal(new[] { 14 }, Porady(html));
            // 1380 is 23:00 counted in minutes from the day's start, and 1470 is 90 minutes later,
            // past the 1440 of midnight. The end is placed on the next day rather than at minute
            // 30.
            Assert.Contains("new Array(14,1380, 1470,", html);
        }

        [Fact]
        public void NameDayOn31DecemberIsTodaysThenTomorrows()
        {
            // The text names that day's name day and the next day's, across the year boundary from
            // 31 December to 1 January.
            Assert.Equal(string.Format(cApp.Lang.GetText("fmmMain_DnesMaSvatek"), "Silvestr", "Nový rok"), cApp.Data.GetSvatek(new DateTime(2026, 12, 31)));
        }

        [Fact]
        public void GridShowsTheWholeDayOfEveryStation()
        {
            // a one-minute programme whose title is shorter than a box's four letters
            TestData.AddPrograms(TestData.Program(23, "Nova", Dnes.AddHours(17), 1, "Tip", "Z"));
            string html = Page(Dnes, 0, 0, true);

            // Grid boxes carry ShowDetail calls rather than porad ids, so the ids are read from
            // those; the one-minute programme 23 must still get one.
            int[] porady = Regex.Matches(html, "ShowDetail\\((\\d+)\\)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).OrderBy(i => i).ToArray();
            Assert.Equal(new[] { 11, 12, 13, 21, 22, 23 }, porady);
            // odesli and staniceCelkem are values used by the grid's script; the count matches the
            // two stations loaded.
            Assert.Contains("odesli(\"13\")", html);
            Assert.Contains("var staniceCelkem=2;", html);
            Assert.DoesNotContain("/*", html);
        }

        [Fact]
        public void MainWindowShowsTheNameDayAndTheGridPreview()
        {
            frmMain f = new frmMain();
            try
            {
                f.Show();
                // DoEvents lets the messages queued by Show run, so the title and size are set
                // before they are read.
                Application.DoEvents();

                // The title is the program name followed by today's and tomorrow's name days, each
                // starting with a non-space character.
                Assert.Matches("^" + Regex.Escape(cApp.ProgramName) + " \\| Dnes má svátek \\S.*, zítra \\S", f.Text);
                Assert.True(f.Width >= f.MinimumSize.Width && f.Height >= f.MinimumSize.Height);

                // The preview is asked for programme 13; the checks then find its title in the
                // main window's bubble label and the bubble shown.
                new Belmerio.Controls.WebScriptManager().ProgramMrizkaNahled("13");
                Assert.Equal("Večerní film", f.Controls.Find("labBublinaNazev", true)[0].Text);
                Assert.True(f.Controls.Find("panelBublina", true)[0].Visible);
            }
            finally
            {
                f.Close();
                f.Dispose();
            }
        }
    }
}
