/*
 * Tests the search panel frmHledej as hosted by frmMain. Priprav seeds two stations and four
 * programmes, then builds the main window with its search panel. Each test sets the panel's
 * inputs, runs Hledej and reads the programme ids from the Tag of each result row. Other tests
 * cover the reminders-only listing, the 100-hit limit, opening a detail window, saving a search as
 * a regular rule and the link to the list of rules. The using blocks dispose each main window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belmerio.forms.Modules;
using Xunit;

namespace Belmerio.Tests
{
    [Collection("app")]
    public class SearchTests
    {
        /// <summary>
        /// Midnight tomorrow, fixed when the class is first used; every programme is placed
        /// relative to it.
        /// </summary>
        private static readonly DateTime Zitra = DateTime.Today.AddDays(1);

        /// <summary>
        /// Two stations and four programmes: 1 and 3 on ČT1, 2 and 4 on Nova; 1 and 2 tomorrow,
        /// 3 and 4 the day after; 2 and 4 at 10:00, 1 and 3 at 20:00. "Poirot" is in the title of
        /// 1, in the description of 2 and (lower case) in the long description of 3.
        /// </summary>
        private static frmMain Priprav()
        {
            TestData.Clear();
            TestData.AddStation(1, "ČT1", 1);
            TestData.AddStation(2, "Nova", 2);
            cPolozkaPoradTV p2 = TestData.Program(2, "Nova", Zitra.AddHours(10), 50, "Velký detektiv", "S");
            p2.Info1 = "Belgický detektiv Poirot";
            cPolozkaPoradTV p3 = TestData.Program(3, "ČT1", Zitra.AddDays(1).AddHours(20), 90, "Noční film", "F");
            p3.Info2 = "hraje poirot";
            TestData.AddPrograms(TestData.Program(1, "ČT1", Zitra.AddHours(20), 60, "Hercule Poirot", "F"), p2, p3,
                                 TestData.Program(4, "Nova", Zitra.AddDays(1).AddHours(10), 20, "Zprávy", "Z"));

            // As frmMain_Load joins the search panel to the main window.
            frmMain f = new frmMain();
            f.refHledej = new frmHledej(f);
            // LoadData runs before the tests touch the panel's inputs.
            f.refHledej.LoadData();
            return f;
        }

        /// <summary>Programme ids of the listed results, in the listed order.</summary>
        private static List<int> Nalezeno(frmHledej h)
        {
            List<int> ids = new List<int>();
            // Each row's Tag carries the programme it shows, so the ids come out in the grid's
            // order.
            foreach (DataGridViewRow r in ((DataGridView)h.panelModule.Controls.Find("dataGridViewHledej", true)[0]).Rows)
                ids.Add(((cPolozkaPoradTV)r.Tag).Id);
            return ids;
        }

        private static List<int> Serazeno(frmHledej h)
        {
            // A sorted copy, for checks where the order is not under test.
            List<int> ids = Nalezeno(h);
            ids.Sort();
            return ids;
        }

        private static void Vyvolej(object o, string metoda, params object[] args)
        {
            // Calls a non-public instance handler by name; a wrong name gives null and throws.
            o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void AWordFindsExactlyTheProgrammesHoldingItInTheChosenFields()
        {
            using (frmMain f = Priprav())
            {
                frmHledej h = f.refHledej;

                // "Search reruns" from the detail window: the title field only.
                f.SetHledej("poirot");
                // Only titles are searched, so 3, whose lower-case "poirot" is in the long
                // description, is not found.
                Assert.Equal(new List<int> { 1 }, Nalezeno(h));

                // Searching Info1 as well adds 2.
                h.chcPopis.Checked = true;
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 2 }, Serazeno(h));

                // Searching Info2 as well adds 3, so matching ignores case.
                h.chcPopis2.Checked = true;
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 2, 3 }, Serazeno(h));
            }
        }

        [Fact]
        public void EachFilterNarrowsTheResults()
        {
            using (frmMain f = Priprav())
            {
                frmHledej h = f.refHledej;

                // With no text and no filter, all four programmes match.
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 2, 3, 4 }, Serazeno(h));

                h.cmbTyp.SelectedIndex = 2; // film: any of F/T/K/P/W/H
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 3 }, Serazeno(h));
                h.cmbTyp.SelectedIndex = 3; // serial
                h.Hledej(false);
                Assert.Equal(new List<int> { 2 }, Serazeno(h));
                h.cmbTyp.SelectedIndex = 0;

                // Index 1 limits the search to ticked stations; with none ticked, nothing is
                // found.
                h.cmbVyberStanic.SelectedIndex = 1;
                h.Hledej(false);
                Assert.Empty(Nalezeno(h)); // no station checked
                h.lstStanice.SetItemChecked(h.lstStanice.Items.IndexOf("ČT1"), true);
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 3 }, Serazeno(h));
                h.cmbVyberStanic.SelectedIndex = 0;

                // Index 0 means no limit and index 1 is 0:00, so index 19 is 18:00. Both 20:00
                // programmes pass.
                h.cmbCasOd.SelectedIndex = 1 + 18; // from 18:00
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 3 }, Serazeno(h));
                h.cmbCasOd.SelectedIndex = 0;
                // Index 12 ends at 12:00, which keeps the two 10:00 programmes.
                h.cmbCasDo.SelectedIndex = 12; // before 12:00
                h.Hledej(false);
                Assert.Equal(new List<int> { 2, 4 }, Serazeno(h));
                h.cmbCasDo.SelectedIndex = 0;

                // The day list starts cApp.dnyZpet days back, so index dnyZpet is today and index
                // dnyZpet + 1 is tomorrow. That keeps 1 and 2.
                h.cmbOd.SelectedIndex = cApp.dnyZpet + 1; // tomorrow only
                h.cmbDo.SelectedIndex = cApp.dnyZpet + 1;
                h.Hledej(false);
                Assert.Equal(new List<int> { 1, 2 }, Serazeno(h));
            }
        }

        [Fact]
        public void RemindersOnlyListingShowsTheRemindedProgrammesByTime()
        {
            using (frmMain f = Priprav())
            {
                // Reminders for 1 and 2, both at 09:00 tomorrow.
                foreach (long id in new long[] { 1, 2 })
                    TestData.Sql("INSERT INTO Upozorneni (WebID,[type],type2,datum,[exec],phone,message) VALUES (@id,1,1,@d,'','','')",
                                 "@id", id, "@d", Zitra.AddHours(9));
                // The text box holds "x", yet 1 and 2 are still listed, so this listing does not
                // filter by the search text.
                f.refHledej.txtSearchText.Text = "x";

                f.HledejPoradyNaUpozorneni();

                // By title 1 ("Hercule Poirot") would come first; by time 2 (10:00) does.
                Assert.Equal(new List<int> { 2, 1 }, Nalezeno(f.refHledej));
            }
        }

        [Fact]
        public void MoreThan100HitsAreRefused()
        {
            using (frmMain f = Priprav())
            {
                List<cPolozkaPoradTV> porady = new List<cPolozkaPoradTV>();
                // 101 programmes five minutes apart, all matching "Díl", one more than the limit.
                for (int i = 0; i < 101; i++)
                    porady.Add(TestData.Program(100 + i, "ČT1", Zitra.AddMinutes(i * 5), 5, "Díl " + i, "S"));
                TestData.AddPrograms(porady.ToArray());
                frmHledej h = f.refHledej;
                h.txtSearchText.Text = "Díl";

                h.Hledej(false);

                // Above the limit, no row is listed and the count label shows the refusal text.
                Assert.Empty(Nalezeno(h));
                Assert.Equal(cApp.Lang.GetText("hledej_mnoho"), h.panelModule.Controls.Find("labNalezeno", true)[0].Text);
            }
        }

        [Fact]
        public void AResultOpensItsDetailWindow()
        {
            using (frmMain f = Priprav())
            {
                f.SetHledej("Zprávy");

                // Only 4 is titled "Zprávy", so row 0 is programme 4; double-clicking it must open
                // its detail window.
                Vyvolej(f.refHledej, "dataGridViewHledej_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));

                frmDetail detail = cApp.otevreneDetaily.Find(d => d.Porad.Id == 4);
                Assert.NotNull(detail);
                // Closed so that the window leaves the open-details list for later tests.
                detail.Close();
            }
        }

        [Fact]
        public void ASavedRuleProducesItsRemindersAndOpensInTheRuleEditor()
        {
            using (frmMain f = Priprav())
            {
                // New rules remind 15 minutes ahead; the setting goes back to 10 at the end.
                cApp.Data.ConfigSet("pravidelne_minut_predem", "15");
                frmHledej h = f.refHledej;
                h.txtSearchText.Text = "Poirot";
                h.chcPopis2.Checked = true;
                h.cmbVyberStanic.SelectedIndex = 1;
                h.lstStanice.SetItemChecked(h.lstStanice.Items.IndexOf("ČT1"), true);

                // The saved rule searches the title and long description on ČT1, which matches 1
                // by title and 3 by its lower-case text.
                Vyvolej(h, "btnUlozitPravidlo_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { 1, 0, 1, 0 }, PocetPravidelnych());
                // 20:00 − 15 minutes = 19:45.
                Assert.Equal(Zitra.AddHours(20).AddMinutes(-15), cApp.Data.LoadSeznamUpozorneniProPorad(1)[0].Date);

                // The rule editor shows the rule in the search form's inputs; searching the
                // description too, on all stations, adds programme 2.
                int pk = cApp.Data.LoadSeznamUpozorneniProPorad(1)[0].FkPravidelneID;
                using (frmPravidelne edit = new frmPravidelne(pk))
                {
                    edit.Show();
                    Assert.Equal("Poirot", ((TextBox)edit.panelInput.Controls.Find("txtSearchText", true)[0]).Text);
                    ((CheckBox)edit.panelInput.Controls.Find("chcPopis", true)[0]).Checked = true;
                    ((ComboBox)edit.panelInput.Controls.Find("cmbVyberStanic", true)[0]).SelectedIndex = 0;
                    Vyvolej(edit, "btnSave_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { 1, 1, 1, 0 }, PocetPravidelnych());
                cApp.Data.ConfigSet("pravidelne_minut_predem", "10");
            }
        }

        [Fact]
        public void TheRemindersLinkOpensTheListOfRules()
        {
            using (frmMain f = Priprav())
            {
                TestData.Sql("INSERT INTO PravidelneUpozorneni (SearchText,InName,InInfo1,InInfo2,ChcVlastni,typPoradu,IndexStanice,stanice,Minuty) VALUES ('Poirot',1,0,0,0,0,0,'',10)");
                f.Show();
                // Opens the search panel, which holds the link to the rules.
                f.btnProgramHledej_Click(null, EventArgs.Empty);
                LinkLabel link = (LinkLabel)f.refHledej.panelModule.Controls.Find("linkUpozorneni", true)[0];
                // OnLinkClicked is protected, so the click is raised through reflection on the
                // link's first Link.
                Vyvolej(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                // The link switches the main window to the rules panel, whose grid lists the
                // single stored rule.
                Assert.True(f.Controls.Find("panelUpozorneni", true)[0].Visible);
                DataGridView pravidla = (DataGridView)f.Controls.Find("gridUpozorneni", true)[0];
                Assert.Equal("Poirot", Assert.Single(pravidla.Rows.Cast<DataGridViewRow>()).Cells["SearchText"].Value);
            }
        }

        private static int[] PocetPravidelnych()
        {
            // Slot id − 1 holds the number of regular reminders of programme id, e.g. {1, 0, 1, 0}
            // for 1 and 3.
            int[] pocet = new int[4];
            for (int id = 1; id <= 4; id++)
                pocet[id - 1] = cApp.Data.LoadSeznamUpozorneniProPorad(id).FindAll(u => u.Typ == UpozorneniType.Pravidelne).Count;
            return pocet;
        }
    }
}
