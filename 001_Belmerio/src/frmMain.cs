/*
 * Runs the main TV-guide window. Load restores geometry and view options from cApp.Data config,
 * fills the date, start-time and programme-type filters and the optional station pages, then
 * renders the listing. Every render goes through LoadDataStranky(bool), which passes the current
 * date, page, grid flag and filter indexes to cProgramGenerator, writes the HTML to a temp file
 * and points the embedded browser at it; DocumentCompleted then reapplies zoom and runs any
 * pending scroll script. Notifications from cApp.Data reach the controls through BeginInvoke.
 * Search and alert modules are embedded at load, the settings and cinema tabs on first selection,
 * and closing saves geometry, grid mode and zoom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data.SqlServerCe;
using System.Xml.XPath;

using Belmerio.Controls;


namespace Belmerio
{
	public class frmMain : System.Windows.Forms.Form
	{
        // if true každá změna na aktivní TV se obnoví
        public bool RefreshTVOnActiv = false;

        // if = true znamena to ze je treba obnovit OnActiv
        public bool RefreshKulturaOnActiv = false;

        #region Atributy

        /// <summary>
        /// Replaced by LoadInfoLicence. Its PlatnostDo decides which banner is shown, and
        /// labLIcenceKlik uses its LicenceLink.
        /// </summary>
        public Licence Licence = new Licence();

        /// <summary>
        /// refPozor and refHledej are created in frmMain_Load. refSetup and refKina stay null until
        /// their tab is first selected. frmMain_FormClosed disposes all four if they exist.
        /// </summary>
        private Belmerio.forms.Modules.frmUpozorneni refPozor;
        public Belmerio.forms.Modules.frmHledej refHledej;
        private Belmerio.forms.Modules.frmSetup refSetup;
        private frmKina refKina;

        /// <summary>
        /// Chooses grid rendering (true) or the standard list. It is read from config key je_mrizka
        /// at load and written back on closing. While it is true, NastavMrizka disables the type,
        /// start-time and time-zone controls.
        /// </summary>
        public bool jeMrizka = false;

        /// <summary>
        /// Page index passed to cProgramGenerator as FilterPage. It keeps -1 while paging is off,
        /// NastavStrankovani resets it to 0 when paging is on, and itemStrankaClick moves it.
        /// </summary>
        private int AktualniStranka = -1;
        /// <summary>
        /// Midnight date of the day being shown. It starts as default(DateTime), so the first
        /// combobox selection always counts as a change. OnZmenaDatumu compares against it to
        /// reload only when the changed day is the one on screen.
        /// </summary>
        private DateTime AktualniDatum = new DateTime();

        /// <summary>
        /// Index in item_SelectDatum of the entry marked "&gt;" as today. Before 05:00 that entry
        /// is the previous calendar day. item_tvted_Click jumps back to it.
        /// </summary>
        public int SelectDatumIndexDnes = 0;
        private int PuvodniSelectCas = 0;
        /// <summary>
        /// Stays false while Load fills the comboboxes. Setting their SelectedIndex fires their
        /// change handlers, and this flag stops those handlers from rendering half-built filters.
        /// Load sets it true just before the first explicit render.
        /// </summary>
        private bool NavigovatProgram = false;

        /// <summary>
        /// Path of the HTML file the browser was last pointed at. The temp-file cleanup in
        /// LoadDataStranky(bool) skips this path.
        /// </summary>
        private string PathPosledniSouborVExploreru = "";

        private List<cStaniceTV> staniceTV = null;
        /// <summary>
        /// Loaded lazily from cApp.Data on the first get. The setter replaces the cached list.
        /// NastavStrankovani sorts this list in place by Order, so page numbers follow that order.
        /// </summary>
        public List<cStaniceTV> StaniceTV
        {
            get
            {
                if (staniceTV == null)
                {
                    staniceTV = cApp.Data.LoadSeznamTVStanic();
                }
                return staniceTV;
            }
            set
            {
                staniceTV = value;
            }
        }

        /// <summary>
        /// Kept parallel to item_SelectDatum.Items: entry i holds the midnight DateTime for
        /// combobox item i. item_SelectDatum_SelectedIndexChanged indexes it directly, so both
        /// lists must always grow together.
        /// </summary>
        public List<DateTime> datumyFormat = new List<DateTime>();

        #endregion

        #region vnegji controlls

        /// <summary>
        /// Zoom value last pushed into the browser. It starts at 0, below the trackbar minimum of
        /// 75, so the first completed document always gets the zoom applied.
        /// </summary>
        private int temp_posledni_velikost;
        /// <summary>
        /// Makes the page script scroolTop run only once: the first time DocumentCompleted applies
        /// a zoom.
        /// </summary>
        private bool temp_web_scrool = true;
        /// <summary>
        /// Pending action for the next DocumentCompleted. 1 runs the script afterNow, 20 runs
        /// after20, and 0 does nothing. It is reset to 0 after each completed document.
        /// </summary>
        private int afterCompletedStatus = 0;
        #endregion

        #region Design
        private System.ComponentModel.IContainer components;

        public frmMain()
		{
			//
			// Požadavek pro podporu návrháře
			//
			InitializeComponent();
		}


        /// <summary>
        /// Write-only. It shows the given text in the status bar prefixed with "| ", so "ok"
        /// appears as "| ok".
        /// </summary>
        public string StavProgramu
		{
            set
            {
                toolStripStatusLabelAkce.Text = "| " + value;
            }

		}
#endregion

        #region Pravidelna
        /// <summary>
        /// Switches to the search panel first, so refHledej is visible. It then resets the search
        /// form to list only programmes that have an alert. The form is set to empty text,
        /// title-only matching, the first start/end time and first/last date entries, and the first
        /// type and station selection. The results are sorted for alerts and the search runs.
        /// </summary>
        public void HledejPoradyNaUpozorneni()
        {
            btnProgramHledej_Click(new object(), new EventArgs());
            refHledej.chcPouzePozor.Checked = true;
            refHledej.txtSearchText.Text = "";
            refHledej.chcNazev.Checked = true;
            refHledej.chcPopis.Checked = false;
            refHledej.chcPopis2.Checked = false;
            refHledej.chcVlastni.Checked = false;
            refHledej.cmbCasOd.SelectedIndex = 0;
            refHledej.cmbCasDo.SelectedIndex = 0;
            refHledej.cmbOd.SelectedIndex = 0;
            refHledej.cmbDo.SelectedIndex = refHledej.cmbDo.Items.Count - 1;
            refHledej.cmbTyp.SelectedIndex = 0;
            refHledej.cmbVyberStanic.SelectedIndex = 0;
            refHledej.SortUpozorneni();
            refHledej.Hledej(false);
        }
        /// <summary>
        /// After switching to the search panel, SetSearchControl loads the saved search
        /// idPravidelne into the form. The time combos and the date range are then forced to their
        /// first and last entries, so any range stored with the search is overridden. The
        /// alert-only box is cleared before searching.
        /// </summary>
        public void HledejPoradyNaUpozorneniPravidelne(int idPravidelne)
        {
            btnProgramHledej_Click(new object(), new EventArgs());
            
            // ulozeni do hledane
            cApp.Data.SetSearchControl(refHledej, idPravidelne);
            refHledej.chcPouzePozor.Checked = false;
            refHledej.cmbCasOd.SelectedIndex = 0;
            refHledej.cmbCasDo.SelectedIndex = 0;
            refHledej.cmbOd.SelectedIndex = 0;
            refHledej.cmbDo.SelectedIndex = refHledej.cmbDo.Items.Count - 1;
            refHledej.Hledej(false);
        }

        #endregion

        #region Module

        /// <summary>
        /// Reparents the panelModule of a new frmSetup into tabNastaveni, sizes it to the tab and
        /// anchors it on all four sides so it resizes with the window. The frmSetup instance is
        /// kept in refSetup so FormClosed can dispose it.
        /// </summary>
        private void ModuleLoadSetup()
        {
            Belmerio.forms.Modules.frmSetup frm = new Belmerio.forms.Modules.frmSetup();
            Panel panel = frm.panelModule;
            refSetup = frm;

            tabNastaveni.Controls.Add(panel);

            panel.Left = 0;
            panel.Top = 0;
            panel.Width = tabNastaveni.Width;
            panel.Height = tabNastaveni.Height;
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Same reparenting for the cinema module, but filling tabKina with Dock instead of
        /// anchors.
        /// </summary>
        private void ModuleLoadKina()
        {
            frmKina frm = new frmKina();
            tabKina.Controls.Add(frm.panelModule);
            frm.panelModule.Dock = DockStyle.Fill;
            refKina = frm;
        }

        #endregion

        #region Onevents

        public delegate void UpdateAutorizace();
        /// <summary>
        /// Handler for cApp.Data.ZmenenoAutorizace. It posts the work to the UI thread. If
        /// BeginInvoke throws, for example before the window handle exists or after it is
        /// destroyed, the notification is dropped silently.
        /// </summary>
        private void OnZmenaAutorizace()
        {
            try
            {
                this.BeginInvoke(new UpdateAutorizace(OnZmenaAutorizaceInvoke));
            }
            catch (Exception)
            {
            }
        }
    
        /// <summary>
        /// Refreshes the settings panel only when the settings tab (index 3) is on screen and
        /// already loaded. Otherwise the next tab selection calls PanelLoad anyway.
        /// </summary>
        private void OnZmenaAutorizaceInvoke()
        {
            if (tabControl.SelectedIndex == 3)
            {
                if (refSetup != null)
                {
                    refSetup.PanelLoad();
                }
            }
        }

        #endregion

        #region Predpoved
        /// <summary>
        /// Adds forecast days to the right of toolStripTV. It reads rows for the configured default
        /// region with dates earlier than now plus three days, newest first. Each row adds a
        /// right-aligned button with the weather icon and temperature, then a label with a
        /// two-letter day prefix. Read failures are logged, and the connection is closed in finally
        /// whether or not the query succeeds.
        /// </summary>
        private void LoadPocasiToToolbar()
        {
            string sql = "SELECT kraj,datum,typ,teplota FROM pocasi WHERE kraj=@kraj AND datum <@datum ORDER by datum DESC";
            SqlString oSql = new SqlString();
            string def_kraj = cApp.Data.ConfigGet("def_pocasi_kraj");
            SqlCeDataReader rs = null;

            try
            {
                oSql.Open();
                SqlCeCommand comm = new SqlCeCommand(sql, oSql.Conn);
                comm.Parameters.Add("@kraj", def_kraj);
                // Only an upper bound is set, so every older stored row for the region is also
                // returned and shown.
                comm.Parameters.Add("@datum", DateTime.Now.AddDays(3));
                rs = comm.ExecuteReader();
                while (rs.Read())
                {
                    // přidání faktického do ikonky:
                      
                        ToolStripButton item = new ToolStripButton();
                        toolStripTV.Items.Add(item);
                        item.Alignment = ToolStripItemAlignment.Right;


                        item.ImageTransparentColor = Color.Magenta;
                        item.Name = "pocasi";
                        item.Size = new Size(50, 22);

                        // Column 2 is a code used as a file name: the icon is loaded from the
                        // template weather folder as code + ".gif". A missing file leaves the
                        // button without an image. A file that fails to load is logged and the
                        // loop continues.
                        string typ = rs.GetString(2).ToString();
                    if (File.Exists(cApp.Template.GetPathPocasi() + typ + ".gif"))
                    {
                        try
                        {
                            item.Image = Image.FromFile(cApp.Template.GetPathPocasi() + typ + ".gif");
                        }
                        catch (Exception ezc)
                        {
                            cApp.ErrLog.AddLog(new ErrorHandler(ezc).GetErrorText());
                        }
                    }
                    item.Text = rs.GetString(3).ToString();
                    // A temperature without a minus sign gets an explicit plus: "5" becomes "+5",
                    // "0" becomes "+0", and "-3" is left unchanged.
                    if (item.Text.IndexOf(char.Parse("-")) == -1)
                    {
                        item.Text = "+" + item.Text;
                    }

                    DateTime den = (DateTime)rs.GetDateTime(1);
                    item.ToolTipText = Function.DenVTydnuToString(den.DayOfWeek) + " " + den.ToShortDateString();

                    // LABEL
                    ToolStripLabel label = new ToolStripLabel();
                    label.Alignment = ToolStripItemAlignment.Right;
                    // Substring(0, 2) assumes the day name from Function.DenVTydnuToString has at
                    // least two characters.
                    label.Text = Function.DenVTydnuToString(den.DayOfWeek).Substring(0, 2) + ":";
                    toolStripTV.Items.Add(label);

                    // Every forecast button does the same thing: it switches the main tabs to
                    // index 1, the weather page.
                    item.Click += new EventHandler((object sender, EventArgs e) =>
                    {
                        this.tabControl.SelectedIndex = 1;
                    });




                }
                // The reader is closed only on the success path. The finally block closes the
                // connection in both cases.
                rs.Close();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načteni poačsi - combobox"));
            }
            finally
            {
                oSql.CloseConnection();
            }
        }

        #endregion

        #region LoadInit

        /// <summary>
        /// Order matters here. Config is read before any control is filled, the date combobox
        /// before the first render, and NavigovatProgram is set only after the filters are in
        /// place. Handlers for data events are attached before the first render so no change is
        /// missed. The alert-count handler is attached only after the browser has a page.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
		{
            this.web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProgram.Dock = System.Windows.Forms.DockStyle.Fill;

            // tabControl is docked Fill by the designer; this width is set once before the saved
            // geometry is applied.
            tabControl.Width = this.Width;

            // naplnění lang controllů
            LanguageImplements();
            
            // každý formulář musí na začátku nastavit v cApp.refFrmMain = this, jelikož globálně se na formulář odkazujeme přes cApp.refFrmMain
            cApp.refFrmMain = this;
            cApp.Data.ZmenenoStav += new ZmenaStavuHandler(this.ZmenaStavuObsluha);
            cApp.Data.ZmenenoDatum += new ZmenaDatDatum(this.OnZmenaDatumu);
            cApp.Data.ZmenenoAutorizace += new ZmenaAutorizace(this.OnZmenaAutorizace);

            // Nastaveni velikosti prohlizece
            int myint;
            // Each stored coordinate goes through Function.StringToInt, and negative values become
            // 0. Width and height are raised to at least MinimumSize (733 x 539). For example, the
            // default "0" for main_width gives a width of 733. Any exception in this block is
            // logged, and the remaining settings keep their designer values.
            try
            {
                // left
                myint = 0;
                myint = Function.StringToInt(cApp.Data.ConfigGet("main_left", "0"));
                if (myint < 0)
                {
                    myint = 0;
                }
                this.Left = myint;

                // top
                myint = 0;
                myint = Function.StringToInt(cApp.Data.ConfigGet("main_top", "0"));
                if (myint < 0)
                {
                    myint = 0;
                }
                this.Top = myint;

                // width
                myint = 0;
                myint = Function.StringToInt(cApp.Data.ConfigGet("main_width", "0"));
                if (myint < 0)
                {
                    myint = 0;
                }
                this.Width = Math.Max(myint, this.MinimumSize.Width);
                
                // height
                myint = 0;
                myint = Function.StringToInt(cApp.Data.ConfigGet("main_height", "0"));
                if (myint < 0)
                {
                    myint = 0;
                }
                this.Height = Math.Max(myint, this.MinimumSize.Height);

                // nastaveni velikosti okna - max / min
                if (cApp.Data.ConfigGet("frmMainWindowState", "0").Equals("1"))
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                }


                // nastaveni Mrizky
                if (cApp.Data.ConfigGet("je_mrizka", "0").Equals("1"))
                {
                    jeMrizka = true;
                }
                else
                {
                    jeMrizka = false;
                }

                // nastaveni zoomu
                myint = 0;
                // A stored zoom is applied only inside the trackbar range 75..250. For example,
                // "300" is ignored and the designer value of 100 stays, with its label.
                myint = Function.StringToInt(cApp.Data.ConfigGet("tv_zoom", "100"));
                if (myint >= trackBarZoom.Minimum && myint <= trackBarZoom.Maximum)
                {
                    trackBarZoom.Value = myint;
                    this.labSizePercent.Text = myint + "%";
                }

                // nastaveni casove zony 
                toolStripButtonZony.Checked = cApp.ConfNeZobrazovatZony;
                item_801.Enabled = !toolStripButtonZony.Checked;
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načteni nastavení formuláře main: "));
            }

            // Titulek aplikace
            this.Text = cApp.ProgramName + " | " + cApp.Data.GetSvatek();

            // The search module is built once here and kept for the form's lifetime. Its panel
            // fills panelHledej, which stays hidden until btnProgramHledej_Click shows it.
            Belmerio.forms.Modules.frmHledej frm = new Belmerio.forms.Modules.frmHledej(this);
            refHledej = frm;
            panelHledej.Visible = false;
            panelHledej.Dock = System.Windows.Forms.DockStyle.Fill;

            Panel panel = frm.panelModule;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panelHledej.Controls.Add(panel);


            // The alert module panel is placed at (3, 29) inside btnZoomSet100, the first TabPage.
            // It is sized to that page and anchored on all sides. It stays hidden until
            // btnProgramUpozorneni_Click.
            Belmerio.forms.Modules.frmUpozorneni frmU = new Belmerio.forms.Modules.frmUpozorneni(this);
            refPozor = frmU;
            panelUpozorneni.Visible = false;
            panelUpozorneni.Left = 3;
            panelUpozorneni.Top = 29;
            panelUpozorneni.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelUpozorneni.Width  = btnZoomSet100.Width;
            panelUpozorneni.Height = btnZoomSet100.Height;
            Panel panelU = frmU.panelModule;
            panelUpozorneni.Controls.Add(panelU);
            panelU.Left = 0;
            panelU.Top = 0;
            panelU.Width = btnZoomSet100.Width;
            panelU.Height = btnZoomSet100.Height;
            panelU.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // naplneni datumy do comboboxu
            for (int i = cApp.dnyZpet; i > 0; i--)
            {
                DateTime day = DateTime.Now;
                day = day.AddDays(-i);
                day = new DateTime(day.Year, day.Month, day.Day);
                if (i == 1)
                {
                    DateTime now = DateTime.Now;
                    if (now.Hour < 5)
                    {
                        item_SelectDatum.Items.Add(">" + Function.DenVTydnuToString(day.DayOfWeek) + " - " + day.Date.ToString("d"));
                        datumyFormat.Add(day);
                        SelectDatumIndexDnes = item_SelectDatum.Items.Count - 1;
                        item_SelectDatum.SelectedIndex = item_SelectDatum.Items.Count - 1;
                        continue;
                    }
                }
                datumyFormat.Add(day);
                // předešlé dny
                item_SelectDatum.Items.Add(" " + Function.DenVTydnuToString(day.DayOfWeek) + " - " + day.Date.ToString("d"));
            }
            // dnešní den
            DateTime day2 = DateTime.Now;
            // Before 05:00 the calendar day is added unmarked after yesterday's ">" entry. From
            // 05:00 on it is marked ">" and selected. For example, at 03:00 on the 10th the 9th is
            // selected; at 10:00 the 10th is. If cApp.dnyZpet is 0 and it is before 05:00, no
            // entry gets selected at all.
            DateTime now2 = DateTime.Now;
            if (now2.Hour < 5)
            {
                day2 = new DateTime(day2.Year, day2.Month, day2.Day);
                datumyFormat.Add(day2);
                item_SelectDatum.Items.Add(" " + Function.DenVTydnuToString(day2.DayOfWeek) + " - " + day2.Date.ToString("d"));
            }
            else
            {
                day2 = new DateTime(day2.Year, day2.Month, day2.Day);
                datumyFormat.Add(day2);
                item_SelectDatum.Items.Add(">" + Function.DenVTydnuToString(day2.DayOfWeek) + " - " + day2.Date.ToString("d"));
                SelectDatumIndexDnes = item_SelectDatum.Items.Count - 1;
                item_SelectDatum.SelectedIndex = item_SelectDatum.Items.Count - 1;
            }

            // Starts at 1, so it adds dnyDopredu - 1 future days. Together with the past days and
            // today, the combobox holds dnyZpet + dnyDopredu entries.
            for (int i = 1; i < cApp.dnyDopredu; i++)
            {
                DateTime day3 = DateTime.Now;
                day3 = day3.AddDays(i);
                day3 = new DateTime(day3.Year, day3.Month, day3.Day);
                item_SelectDatum.Items.Add(" " + Function.DenVTydnuToString(day3.DayOfWeek) + " - " + day3.Date.ToString("d"));
                datumyFormat.Add(day3);

            }

            // naplnění combobox zacatku poradu a ukazat od
            item_zobrazit_od.Items.Add(cApp.Lang.GetText("select_ted"));
            // Index layout that item_801_Click and item_tvted_Click rely on: 0 is now, 1 is from
            // the start, indexes 2..16 are 9:00..23:00 (hour = index + 7), and 17 is 00:00. For
            // example, index 13 is 20:00.
            item_zobrazit_od.Items.Add(cApp.Lang.GetText("select_zacatku"));
            for (int i = 9; i < 24; i++)
            {
                item_zobrazit_od.Items.Add(i + ":00");
            }
            item_zobrazit_od.Items.Add("00:00");
            item_zobrazit_od.SelectedIndex = 0;
            PuvodniSelectCas = 0;

            // vyplnení select vyber typu poradu
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_vse"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_dokument"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_film"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_serial"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_sport"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_zabava"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_zpravy"));
            item_select_typy_poradu.Items.Add(cApp.Lang.GetText("select_upozorneni"));
            item_select_typy_poradu.SelectedIndex = 0;

            // NastavMrizka runs while NavigovatProgram is still false, so its type reset does not
            // render. NastavStrankovani runs before the first render so AktualniStranka is already
            // 0 when paging is on.
            NastavMrizka();
            NavigovatProgram = true;

            // strankovani
            NastavStrankovani();

            LoadDataStranky();

            StavProgramu = cApp.posledniStav;

            // nastavení Next Prev tlačítek
            SetTVPrevNextDayButton();

            // nastavení web scriptu === tento kod musi byt umisten v onload obrazovky jinak se to zacykli!
            web.ObjectForScripting = new Belmerio.Controls.WebScriptManager();

            // hledane ulozeni
            refHledej.LoadData();

            // upozorneni
            cApp.Data.ZmenenoUpozorneniPorad += new ZmenaUpozorneniProPorad(OnZmenenoUpozorneni);

            // nastaveni mrizka
            toolStripButtonMrizka.Checked = jeMrizka;

            // licence
            LoadInfoLicence();

            // pocasi
            LoadPocasiComboBox(cApp.Data.ConfigGet("def_pocasi_kraj"));
            // Load to toolstrip
            LoadPocasiToToolbar();
		}

        /// <summary>
        /// Picks one of four banner states from PlatnostDo. DateTime.MinValue means no licence was
        /// loaded. A past date means it has expired. A date less than five days ahead shows the
        /// days left from Function.DateDiff. Anything later hides the banner. For example, expiry
        /// three days from now fails the AddDays(-5) test, so the warning shows. Errors are logged
        /// and leave the banner as it was.
        /// </summary>
        public void LoadInfoLicence()
        {
            try
            {
                this.Licence = (Licence)cApp.Data.LoadInfoLicence("tv");

                if (this.Licence.PlatnostDo == DateTime.MinValue)
                {
                    labLIcenceKlik.Text = string.Format(cApp.Lang.GetText("licence_nenacteno"), this.Licence.PlatnostDo);
                    panelTextTop.Visible = true;
                }
                else if (this.Licence.PlatnostDo < DateTime.Now)
                {
                    labLIcenceKlik.Text = string.Format(cApp.Lang.GetText("licence_vyprsela"), this.Licence.PlatnostDo);
                    panelTextTop.Visible = true;
                }
                else
                {
                    if (this.Licence.PlatnostDo.AddDays(-5) < DateTime.Now)
                    {
                        double dny2 = Function.DateDiff("",this.Licence.PlatnostDo, DateTime.Now);
                        labLIcenceKlik.Text = string.Format(cApp.Lang.GetText("licence_vyprsi"), dny2);
                        panelTextTop.Visible = true;
                    }
                    else
                    {
                        panelTextTop.Visible = false;
                    }
                }
            }
            catch (Exception ez)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ez).GetErrorText());
            }
        }

        /// <summary>
        /// Pushes a changed alert count into the rendered page through its ZmenaUpozorneni script.
        /// If there is no document or no such function, the exception is swallowed and the page
        /// keeps the old count.
        /// </summary>
        private void OnZmenenoUpozorneni(int idPoradu, int novyPocet)
        {
            try
            {
                web.Document.InvokeScript("ZmenaUpozorneni", new String[] { idPoradu.ToString(), novyPocet.ToString() });
            }
            catch { }
        }

        /// <summary>
        /// Back is disabled on the first entry and forward on the last. With an empty list,
        /// SelectedIndex -1 equals Count - 1, so only forward is disabled.
        /// </summary>
        private void SetTVPrevNextDayButton()
        {
            if (item_SelectDatum.SelectedIndex == 0)
            {
                btnPrevDay.Enabled = false;
            }
            else
            {
                btnPrevDay.Enabled = true;
            }
            if (item_SelectDatum.SelectedIndex == item_SelectDatum.Items.Count - 1)
            {
                btnNextDay.Enabled = false;
            }
            else
            {
                btnNextDay.Enabled = true;
            }
        }
#endregion

        #region lang
        /// <summary>
        /// All captions come from cApp.Lang by key. It runs at the start of Load, before any list
        /// is filled.
        /// </summary>
        private void LanguageImplements()
		{
            btnZoomSet100.Text = cApp.Lang.GetText("frmMain_tabTV");
            tabPocasi.Text   = cApp.Lang.GetText("frmMain_tabPocasi");
            tabKina.Text     = cApp.Lang.GetText("frmMain_tabKina");
            tabNastaveni.Text = cApp.Lang.GetText("frmMain_tabNastaveni");

            labNacitam.Text = cApp.Lang.GetText("cekejte_prosim");
            btnProgramProgram.Text = cApp.Lang.GetText("menu_btn_program");
            btnProgramHledej.Text = cApp.Lang.GetText("menu_btn_hledej");
            btnProgramUpozorneni.Text = cApp.Lang.GetText("menu_btn_pozor");
            btnProgramTisk.Text = cApp.Lang.GetText("menu_btn_tisk");
            toolStripLabelZobrazitOd.Text = cApp.Lang.GetText("menu_zobrazit_od");
            item_lab_typy.Text = cApp.Lang.GetText("menu_typy_poradu");

            toolStripStatusLabelStav.Text = cApp.Lang.GetText("status_bar_stav_pripojeni");

            labNacitam.Text = cApp.Lang.GetText("tv_mrizka_cekej");

            btnNextDay.ToolTipText = cApp.Lang.GetText("menu_vpred");
            btnPrevDay.ToolTipText = cApp.Lang.GetText("menu_zpet");
            item_tvted.ToolTipText = cApp.Lang.GetText("menu_ted");
            item_801.ToolTipText = cApp.Lang.GetText("menu_2000");
            toolStripButtonZoom.Text = cApp.Lang.GetText("menu_zoom");
            toolStripButtonZony.ToolTipText = cApp.Lang.GetText("frmMain_zapnout_casove_zony");
            toolStripButtonMrizka.Text = cApp.Lang.GetText("menu_mrizka");
            toolStripButtonStranky.Text = cApp.Lang.GetText("menu_stranky");
            linkLicenceInfo.Text = cApp.Lang.GetText("frmMain_licence_info");

            toolStripButtonRefresh.Text = cApp.Lang.GetText("frmMain_toolStripButtonRefresh");
        }
        #endregion

        #region Open Licence Info
        public void OpenLicenceInfo()
        {
            frmLicenceInfo frm = new frmLicenceInfo();
            frm.ShowDialog();
        }
        /// <summary>
        /// With no LicenceLink set, it starts a data download through cApp.frmConsoleRef and
        /// returns. Otherwise the link is passed to Process.Start, and a failure to open it is only
        /// logged.
        /// </summary>
        private void labLIcenceKlik_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.Licence.LicenceLink))
            {
                cApp.frmConsoleRef.DownloadDataStart(false);
                return;
            }

            try
            {
                Process.Start(this.Licence.LicenceLink);
            }
            catch (Exception ez)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ez).GetErrorText());
            }
        }

        #endregion


        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// The designer gives this timer a 1000 ms interval and SynchronizingObject = this, so the
        /// handler runs on the UI thread and can set the status labels directly. Each tick
        /// refreshes the clock and the online/offline text.
        /// </summary>
        private void tmrTimeOnline_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            toolStripStatusLabelCas.Text = Function.DenVTydnuToString(System.DateTime.Now.DayOfWeek) + " " + System.DateTime.Now.ToString();
            if (InternetCS.IsConnectedToInternet())
            {
                toolStripStatusLabelStav.Text = cApp.Lang.GetText("stav_online");
            }
            else
            {
                toolStripStatusLabelStav.Text = cApp.Lang.GetText("stav_offline");
            }
        }

        public delegate void UpdateLoadDataCallback(DateTime datum);

        /// <summary>
        /// Fires for any changed day, but a reload is posted to the UI thread only when that day is
        /// the one on screen. Exceptions, such as BeginInvoke before the handle exists, are
        /// ignored.
        /// </summary>
        private void OnZmenaDatumu(DateTime datum)
        {
            try
            {
                if (datum == this.AktualniDatum)
                {
                    this.BeginInvoke(new UpdateLoadDataCallback(OnZmenaDatumu2), new object[] { datum });
                }
            }
            catch { }
        }

     
        private void OnZmenaDatumu2(DateTime datum)
        {
            LoadDataStranky();
        }

		public delegate void UpdateTextCallback(string message);

		/// <summary>
		/// Dispatches on the message string. "close_all" closes the window and "zpracovani_licence"
		/// reloads the licence banner, both through BeginInvoke. "animuj" sets the console icon
		/// state to 4. "autorizace_ok" fills the login labels of the settings module if it exists.
		/// Every message, known or not, then updates the status bar through
		/// Function.GetTextPodleStavu. Any exception is swallowed.
		/// </summary>
		private void ZmenaStavuObsluha(string txt)
		{
			try
			{
				if (txt == "close_all")
				{
                    this.BeginInvoke(new UpdateTextCallback(this.ZmenaLicence), new object[] { "close" });
				}
				else if (txt == "animuj")
				{
                    cApp.frmConsoleRef.StavIkony = 4;
				}
                else if (txt == "autorizace_ok")
                {
                    if (refSetup != null)
                    {
                        refSetup.labPrihlasenyUzivatel.Text = cApp.Username;
                        refSetup.labPosledniAktualizace.Text = DateTime.Now.ToString();
                    }
                }
                else if (txt == "zpracovani_licence")
                {
                    this.BeginInvoke(new UpdateTextCallback(this.ZmenaLicence), new object[] { "change" });
                }
                this.StavProgramu = Function.GetTextPodleStavu(txt);
			}
            catch
			{
			}
		}

        /// <summary>
        /// Runs on the UI thread via BeginInvoke. "close" closes this form; any other message
        /// reloads the licence banner.
        /// </summary>
        private void ZmenaLicence(string message)
        {
            if (message == "close")
            {
                this.Close();
            }
            else
            {
                LoadInfoLicence();
            }

        }

		/// <summary>
		/// Returns early when the chosen entry maps to the date already shown, so setting the same
		/// day again does not render twice. AktualniDatum and the arrow buttons are updated even
		/// while NavigovatProgram is false, so the date chosen during Load is already known at the
		/// first render.
		/// </summary>
		private void item_SelectDatum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (AktualniDatum == datumyFormat[item_SelectDatum.SelectedIndex])
            {
                return;
            }

            AktualniDatum = datumyFormat[item_SelectDatum.SelectedIndex];
            SetTVPrevNextDayButton();
			if (this.NavigovatProgram)
			{
				this.LoadDataStranky(jeMrizka);
			}
		}

        /// <summary>
        /// Uses the current value of the jeMrizka field.
        /// </summary>
        private void LoadDataStranky()
        {
            LoadDataStranky(jeMrizka);
        }



        /// <summary>
        /// Page count is the ceiling of stations / tv_on_page. For example, 10 stations at 4 per
        /// page gives 10 / 4 = 2 plus 1 for the remainder, so 3 pages covering stations 1-4, 5-8
        /// and 9-10. Each button's tooltip lists its station names, its Tag holds the page index,
        /// and the first button starts checked. int.Parse throws if tv_on_page is not a number.
        /// With paging off, the bar is hidden and AktualniStranka keeps its value.
        /// </summary>
        public void NastavStrankovani()
        {
            if (cApp.ConfStrankovaniTV)
            {
                this.AktualniStranka = 0;
                barStr.Visible = true;
                int tv_on_page = int.Parse(cApp.Data.ConfigGet("tv_on_page", "4"));
                ToolStripButton btn = null;
                this.barStr.Items.Clear();


                this.StaniceTV.Sort(delegate(cStaniceTV p1, cStaniceTV p2) { return p1.Order.CompareTo(p2.Order); });

                int count_pag = 0;
                count_pag = this.StaniceTV.Count / tv_on_page;
                if (this.StaniceTV.Count % tv_on_page != 0)
                {
                    count_pag++;
                }

                for (int i1 = 0; i1 < count_pag; i1++)
                {
                    string tooltip = "";
                    int od1 = (i1) * tv_on_page;
                    // The break stops after the last station, so a short final page lists only
                    // what exists. Tracing page 3 above with od1 = 8: stations 8 and 9 are added,
                    // then ii = 9 reaches Count - 1 and the loop ends.
                    for (int ii = od1; ii < od1 + tv_on_page; ii++)
                    {
                        tooltip += this.StaniceTV[ii].Nazev + "\r\n";
                        if (ii >= this.StaniceTV.Count - 1)
                        {
                            break;
                        }
                    }

                    btn = new ToolStripButton();
                    btn.Name = "btnItemStr" + i1;
                    btn.Tag = i1;
                    btn.Text = (i1 + 1).ToString() + ".";
                    btn.ToolTipText = tooltip;
                    btn.Visible = true;
                    barStr.Items.Add(btn);

                    btn.Click += new System.EventHandler(this.itemStrankaClick);

                    if (i1 == 0)
                    {
                        btn.Checked = true;
                    }
                }
                barStr.Refresh();
            }
            else
            {
                barStr.Visible = false;

            }
       }

        /// <summary>
        /// Ignores a click on the page already shown. Otherwise it checks only the clicked button
        /// and sets AktualniStranka to its position in barStr. That position equals its Tag,
        /// because NastavStrankovani clears the bar and adds buttons in page order. The cast
        /// assumes barStr holds only ToolStripButtons.
        /// </summary>
        private void itemStrankaClick(object sender, EventArgs e)
        {
            ToolStripButton item = (ToolStripButton)sender;
            if (AktualniStranka == (int)item.Tag)
            {
                return;
            }

            int i = 0;
            for (i = 0; i < this.barStr.Items.Count; i++)
            {
                if ((ToolStripButton)this.barStr.Items[i] == item)
                {
                    item.Checked = true;
                    this.AktualniStranka = i;
                }
                else
                {
                    ((ToolStripButton)this.barStr.Items[i]).Checked = false;
                }
            }

            this.LoadDataStranky();
        }


		/// <summary>
		/// The parameter shadows the jeMrizka field, so callers can render a mode that differs from
		/// the stored one. First it removes old ~tmp_*.html files from the temp folder, skipping
		/// the file still shown and ignoring files that cannot be deleted. Then it renders with the
		/// current filters, saves to a fresh path from cApp.TempCestaHtml, and records that path
		/// before navigating. Errors appear in a message box, and focus returns to the browser in
		/// every case.
		/// </summary>
		private void LoadDataStranky(bool jeMrizka)
		{
			try
			{
                this.RefreshTVOnActiv = false;
				panelBublina.Visible = false;
                TimeCounter.Start();

                // Vymaz soubory HTML
                // vymaz minulé
                string[] files = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "~tmp_*.html");
                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i] != PathPosledniSouborVExploreru)
                    {
                        try
                        {
                            File.Delete(files[i]);
                        }
                        catch { }
                    }
                }

                cProgramGenerator Program = new cProgramGenerator();
                Program.FilterPage = this.AktualniStranka;
                Program.FilterMrizka = jeMrizka;
                Program.FilterActualDate = this.AktualniDatum;
                Program.FilterTimeIndex = this.item_zobrazit_od.SelectedIndex;
                Program.FilterTypeIndex = this.item_select_typy_poradu.SelectedIndex;
                // The button is checked when zones are hidden, so the generator receives the
                // inverse.
                Program.FilterEnabledTimeZone = !this.toolStripButtonZony.Checked;
                Program.FilterPozor = this.toolStripButtonPozor.Checked;

                String html;
				if (jeMrizka)
				{
					html = Program.TV_GenerateHTMLMrizka();
				}
				else
                {
					html = Program.TV_GenerateHTMLStandart();
				}

                // ukladani do souboru html
                string soubor = "";
                soubor = cApp.TempCestaHtml();
                Program.SaveHTMLtoFile(html, soubor);
                PathPosledniSouborVExploreru = soubor;

                // nacteni web browseru
                web.Navigate(soubor);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
            this.web.Focus();
		}
        #region Event


        /// <summary>
        /// Tab 0 reloads only when RefreshTVOnActiv was set. Tab 3 builds the settings module once
        /// and calls PanelLoad on every visit. Tab 2 builds the cinema module once and then calls
        /// LoadKultura with false when a refresh was requested, or true otherwise.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.tabControl.SelectedIndex == 0)
            {
                if (this.RefreshTVOnActiv)
                {
                    this.LoadDataStranky();
                }
            }
            if (tabControl.SelectedIndex == 3)
            {
                if (refSetup == null)
                {
                    ModuleLoadSetup();
                }
                refSetup.PanelLoad();
            }
            if (this.tabControl.SelectedIndex == 2)
            {
                if (refKina == null)
                {
                    this.ModuleLoadKina();
                }
                if (this.RefreshKulturaOnActiv)
                {
                    this.RefreshKulturaOnActiv = false;
                    this.refKina.LoadKultura(false);
                }
                else
                {
                    this.refKina.LoadKultura(true);
                }
            }
        }


        /// <summary>
        /// Setting SelectedIndex fires item_SelectDatum_SelectedIndexChanged, which does the reload
        /// and updates the arrow buttons. The guard stops stepping past the last day.
        /// </summary>
        private void btnNextDay_Click(object sender, System.EventArgs e)
        {
            if (item_SelectDatum.SelectedIndex == item_SelectDatum.Items.Count - 1)
            {
                return;
            }
            item_SelectDatum.SelectedIndex = item_SelectDatum.SelectedIndex + 1;
        }

        private void btnPrevDay_Click(object sender, System.EventArgs e)
        {
            if (item_SelectDatum.SelectedIndex == 0)
            {
                return;
            }
            item_SelectDatum.SelectedIndex = item_SelectDatum.SelectedIndex - 1;
        }

        private void item_SelectDatum_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Any start-time change re-renders once navigation is enabled. item_801_Click and
		/// item_tvted_Click change this index to move the listing.
		/// </summary>
		private void item_zobrazit_od_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.NavigovatProgram)
			{
				this.LoadDataStranky(jeMrizka);
			}
		}

		private void item_select_typy_poradu_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.NavigovatProgram)
			{
				this.LoadDataStranky(jeMrizka);
			}
            // A non-default type (index above 0) is highlighted in light blue so an active filter
            // is visible; "all" goes back to white.
            if (item_select_typy_poradu.SelectedIndex > 0)
            {
                item_select_typy_poradu.BackColor = Color.FromArgb(146, 213, 255);
            }
            else
            {
                item_select_typy_poradu.BackColor = Color.White;
            }
		}

		/// <summary>
		/// Toggles the zoom popup and arms timerZoomOut (1000 ms), which hides it again unless the
		/// mouse keeps resetting the timer over the trackbar.
		/// </summary>
		private void toolStripButtonZoom_Click(object sender, EventArgs e)
		{
            panelZoom.Visible = !panelZoom.Visible;
            timerZoomOut.Enabled = true;
            Function.ResetTimer(this.timerZoomOut);
            trackBarZoom.Focus();
		}
        private void trackBarZoom_MouseLeave(object sender, EventArgs e)
        {
            timerZoomOut.Enabled = true;
        }

        /// <summary>
        /// Acts as a one-shot timer: it hides the popup, returns focus to the browser and stops
        /// itself.
        /// </summary>
        private void timerZoomOut_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            panelZoom.Visible = false;
            web.Focus();
            timerZoomOut.Stop();
        }

        /// <summary>
        /// Stop is the last call, so after a scroll the popup stays open. It closes only after
        /// MouseLeave re-enables the timer and a full interval passes. The new value is applied to
        /// the browser at once.
        /// </summary>
        private void trackBarZoom_Scroll(object sender, EventArgs e)
        {
            timerZoomOut.Stop();
            labSizePercent.Text = trackBarZoom.Value + "%";
            Function.ResetTimer(this.timerZoomOut);
            web.Zoom(trackBarZoom.Value);
            timerZoomOut.Stop();
        }

        private void trackBarZoom_MouseMove(object sender, MouseEventArgs e)
        {
            // zabraneni zmizeni panelu
            Function.ResetTimer(this.timerZoomOut);
        }

        /// <summary>
        /// Resets zoom to 100 % in both the trackbar and the browser and closes the popup.
        /// </summary>
        private void cButton1_Click(object sender, EventArgs e)
        {
            panelZoom.Visible = false;
            timerZoomOut.Stop();
            trackBarZoom.Value = 100;
            labSizePercent.Text = "100%";
            web.Zoom(100);
            web.Focus();
        }

        /// <summary>
        /// Zoom is pushed again only when the trackbar differs from the last applied value. The
        /// first page always qualifies because the field starts at 0. The scroolTop call is tied to
        /// that first application and runs once. After that, the pending afterCompletedStatus
        /// action runs and is cleared, so it applies to exactly one loaded document.
        /// </summary>
        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (temp_posledni_velikost != trackBarZoom.Value)
            {
                this.temp_posledni_velikost = trackBarZoom.Value;
                web.Zoom(trackBarZoom.Value);
                if (this.temp_web_scrool)
                {
                    web.Document.InvokeScript("scroolTop");
                    this.temp_web_scrool = false;
                }
               
            }
            if (this.afterCompletedStatus == 1)
            {
                web.Document.InvokeScript("afterNow");
            }
            else if (this.afterCompletedStatus == 20)
            {
                web.Document.InvokeScript("after20");
            }
            this.afterCompletedStatus = 0;
        }

        /// <summary>
        /// Start-time indexes above 13 (21:00, 22:00, 23:00, 00:00) begin after 20:00. Selecting
        /// index 13 re-renders the listing from 20:00. Otherwise the current page is asked to
        /// scroll there with goto20, and after20 is queued for the next completed document. Script
        /// errors are ignored.
        /// </summary>
        private void item_801_Click(object sender, EventArgs e)
        {
            if (item_zobrazit_od.SelectedIndex > 13)
            {
                item_zobrazit_od.SelectedIndex = 13;
            }
            else
            {
                try
                {
                    afterCompletedStatus = 20;
                    web.Document.InvokeScript("goto20");
                }
                catch { }
            }
        }

        private void item_tvted_Click(object sender, EventArgs e)
        {
            // Before 05:00 the day marked as today is the previous calendar day.
            if (item_SelectDatum.SelectedIndex != SelectDatumIndexDnes)
            {
                item_SelectDatum.SelectedIndex = SelectDatumIndexDnes;
            }
            else
            {
                // Hours before 06:00 are counted as 24..29, so 02:00 becomes 26 and still falls on
                // the same listing day. The comparison uses the start-time mapping hour = index +
                // 7. If the listing starts later than now, for example index 13 (20:00) at 18:00,
                // it goes back to index 0. Otherwise, for example 22:00 against index 13, the page
                // scrolls to the current programme via gotoNow with afterNow queued.
                int cas = System.DateTime.Now.Hour;
                if (cas < 6)
                {
                    cas += 24;
                }

                if (cas < item_zobrazit_od.SelectedIndex + 7)
                {
                    item_zobrazit_od.SelectedIndex = 0;
                }
                else
                {
                    try
                    {
                        string[] parametry = new string[] { cApp.Data.PraveHrajiciPoradID() };
                        this.afterCompletedStatus = 1;
                        web.Document.InvokeScript("gotoNow", parametry);
                    }
                    catch { }
                }

            }
        }

        /// <summary>
        /// Public because the search helpers call it to bring the search panel forward before
        /// filling refHledej. It keeps the toolbar buttons and the three panels mutually exclusive
        /// and puts the caret in the search box.
        /// </summary>
        public void btnProgramHledej_Click(object sender, EventArgs e)
        {
            this.btnProgramHledej.Checked = true;
            this.btnProgramTisk.Checked = false;
            this.btnProgramProgram.Checked = false;
            panelProgram.Visible = false;
            panelHledej.Visible = true;
            panelUpozorneni.Visible = false;
            btnProgramUpozorneni.Checked = false;
            this.refHledej.txtSearchText.Focus();
        }


        /// <summary>
        /// Shows the programme listing and hides the search and alert panels, matching the toolbar
        /// check marks.
        /// </summary>
        private void btnProgramProgram_Click(object sender, EventArgs e)
        {
            btnProgramHledej.Checked = false;
            btnProgramTisk.Checked = false;
            btnProgramProgram.Checked = true;
            panelProgram.Visible = true;
            panelHledej.Visible = false;
            panelUpozorneni.Visible = false;
            btnProgramUpozorneni.Checked = false;
        }

        /// <summary>
        /// Shows the alert panel and reloads its list through refPozor.LoadData on every show.
        /// </summary>
        public void btnProgramUpozorneni_Click(object sender, EventArgs e)
        {
            btnProgramHledej.Checked = false;
            btnProgramTisk.Checked = false;
            btnProgramProgram.Checked = false;
            panelProgram.Visible = false;
            panelHledej.Visible = false;
            panelUpozorneni.Visible = true;
            btnProgramUpozorneni.Checked = true;
            refPozor.LoadData();
        }

        /// <summary>
        /// The button uses CheckOnClick, so Checked has already toggled when Click arrives. The new
        /// state is stored in cApp, item_801 is enabled only while zones are shown, and the listing
        /// re-renders.
        /// </summary>
        private void toolStripButtonZony_Click(object sender, EventArgs e)
        {
            cApp.ConfNeZobrazovatZony = toolStripButtonZony.Checked;
            item_801.Enabled = !toolStripButtonZony.Checked;
            this.LoadDataStranky();
        }

        /// <summary>
        /// Public entry point that runs a plain text search over the full date range, with the
        /// alert-only filter off, and then gives focus back to this window.
        /// </summary>
        public void SetHledej(string text)
        {
            btnProgramHledej_Click(btnProgramHledej, new EventArgs());
            refHledej.txtSearchText.Text = text;
            refHledej.chcPouzePozor.Checked = false;
            refHledej.cmbOd.SelectedIndex = 0;
            refHledej.cmbDo.SelectedIndex = refHledej.cmbDo.Items.Count - 1;
            refHledej.Hledej(false);
            this.Focus();
        }

        /// <summary>
        /// Checked has already toggled through CheckOnClick. NastavMrizka adjusts the filters
        /// before the re-render.
        /// </summary>
        private void toolStripButtonMrizka_Click(object sender, EventArgs e)
        {
            jeMrizka = toolStripButtonMrizka.Checked;
            NastavMrizka();
            this.LoadDataStranky();
        }

        /// <summary>
        /// Grid mode forces the type filter to "all" and locks the type, start-time and zone
        /// controls. If the type was not already 0, resetting it fires its change handler, which
        /// renders once before the caller's own reload.
        /// </summary>
        private void NastavMrizka()
        {
            if (jeMrizka)
            {
                item_select_typy_poradu.SelectedIndex = 0;
            }
            item_select_typy_poradu.Enabled = !jeMrizka;
            item_zobrazit_od.Enabled = !jeMrizka;
            toolStripButtonZony.Enabled = !jeMrizka;
        }

        /// <summary>
        /// The rating is halved with integer division before drawing icons 1..10. For example, 7
        /// becomes 3, so picHodnoceni1-3 show and 4-10 hide. labHodnoceni is moved to just right of
        /// the last visible icon, or of icon 1 when none is visible. The loop expects controls
        /// named picHodnoceni1..10 inside panelBublina.
        /// </summary>
        private void NastavHodnoceniBublina(int hodnota)
        {
            hodnota = hodnota / 2;
            int posledni = 1;
            for (int i = 1; i < 11; i++)
            {
                if (i < hodnota || i == hodnota)
                {
                    panelBublina.Controls["picHodnoceni" + i.ToString()].Visible = true;
                    posledni = i;
                }
                else
                {
                    panelBublina.Controls["picHodnoceni" + i.ToString()].Visible = false;
                }
                labHodnoceni.Left = panelBublina.Controls["picHodnoceni" + posledni.ToString()].Left + panelBublina.Controls["picHodnoceni" + posledni.ToString()].Width;
            }
        }

        /// <summary>
        /// Fills and positions the programme pop-up. The detail is loaded from the database by id.
        /// The rating icons use half the numeric rating, while the label shows the raw text plus "
        /// z 10". An empty rating hides that label.
        /// </summary>
        public void BublinaZobraz(int idPoradu)
        {
            cPolozkaPoradTV porad = cApp.Data.LoadTVporadDetailFromDatabase(idPoradu);

            labBublinaNazev.Text = porad.Nazev;

            NastavHodnoceniBublina(Function.StringToInt(porad.Hodnoceni));
            if (porad.Hodnoceni.Length == 0)
            {
                labHodnoceni.Visible = false;
            }
            else
            {
                labHodnoceni.Visible = true;
                labHodnoceni.Text = porad.Hodnoceni + " z 10";
            }

            // An empty type path clears the image. When a new image loads, the previous one is
            // disposed only after the swap, so the box never refers to a disposed image.
            // Backslashes are converted to the platform separator.
            string path = cApp.Template.GetPathTyp(porad.Typ);
            if (path == "")
            {
                picBublinaTyp.Image = null;
            }
            else
            {
                try
                {
                    Image stary = picBublinaTyp.Image;
                    picBublinaTyp.Image = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
                    if (stary != null) stary.Dispose();
                }
                catch (Exception ez)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(ez).GetErrorText("Nelze nahrat soubor " + cApp.PathApp + "pictures\\" + path));
                }
            }

            // The station is found by name in cApp.StaniceTV. If no station matches, the logo from
            // the previous pop-up stays. If its logo file is missing, the logo is cleared.
            cStaniceTV stanice = cApp.StaniceTV.Find(delegate(cStaniceTV _st) { return _st.Nazev == porad.Stanice; });
            if (stanice != null)
            {
                if (File.Exists(cApp.PathDataFolder + "loga_tv\\" + stanice.Logo))
                {
                    try
                    {
                        Image stary = picLogo.Image;
                        picLogo.Image = Image.FromFile((cApp.PathDataFolder + "loga_tv\\" + stanice.Logo).Replace('\\', Path.DirectorySeparatorChar));
                        if (stary != null) stary.Dispose();
                    }
                    catch (Exception ez)
                    {
                        cApp.ErrLog.AddLog(new ErrorHandler(ez).GetErrorText());
                    }
                }
                else
                {
                    picLogo.Image = null;
                }
            }

            double delka = Function.DateDiff("m", porad.SkutecnyDo, porad.SkutecnyOd);
            labBublinaPopis.Text = porad.Info1;
            labBublinaOd.Text = porad.SkutecnyOd.ToString("HH:mm");
            labBublinaDo.Text = porad.SkutecnyDo.ToString("HH:mm");

            this.Cursor = new Cursor(System.Windows.Forms.Cursor.Current.Handle);
            // Cursor screen coordinates minus the form's Left/Top place the bubble near the
            // pointer, 50 px higher.
            panelBublina.Left = System.Windows.Forms.Cursor.Position.X - this.Left;
            panelBublina.Top = System.Windows.Forms.Cursor.Position.Y - this.Top - 50;

            // ne nezobrazit mimo formular vpravo
            if (panelBublina.Left + panelBublina.Width > panelProgram.Width)
            {
                panelBublina.Left = panelProgram.Width - panelBublina.Width;
            }

            // ne nezobrazit mimo formular dole
            if (panelBublina.Top + panelBublina.Height > panelProgram.Height)
            {
                panelBublina.Top = panelBublina.Top - 50 - panelBublina.Height; ;
            }

            panelBublina.Visible = true;
        }

        /// <summary>
        /// The pop-up closes as soon as the mouse leaves its panel.
        /// </summary>
        private void panelBublina_MouseLeave(object sender, EventArgs e)
        {
            panelBublina.Visible = false;
        }

        /// <summary>
        /// Opens the print form modally; the window is blocked until it closes.
        /// </summary>
        private void btnProgramTisk_Click(object sender, EventArgs e)
        {
            frmPrint frm = new frmPrint();
            frm.ShowDialog();
        }

        private void linkLicenceInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenLicenceInfo();
        }

#endregion

#region pocasi
        // Načtěni celého seznamu zemi a výběr nastavení
        private void LoadPocasiComboBox(string sel)
        {
            // Fills the combobox with each distinct region in alphabetical order and selects the
            // one equal to sel. That selection fires cmbPocasiVyber_SelectedIndexChanged, which
            // loads the forecast. If nothing matches, no entry is selected and the weather tab
            // stays empty. The list is cleared before the try block, so a failed query leaves it
            // empty.
            string sql = "SELECT kraj FROM pocasi GROUP BY kraj Order by kraj ASC";
            SqlString oSql = new SqlString();
            cmbPocasiVyber.Items.Clear();
            try
            {
                oSql.Open();
                SqlCeCommand comm = new SqlCeCommand(sql, oSql.Conn);
                SqlCeDataReader rs = comm.ExecuteReader();
                while (rs.Read())
                {
                    cmbPocasiVyber.Items.Add(rs.GetString(0).ToString());
                    if (sel.Equals(rs.GetString(0).ToString()))
                    {
                        cmbPocasiVyber.SelectedIndex = cmbPocasiVyber.Items.Count - 1;
                    }
                }
                rs.Close();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načteni poačsi - combobox"));
            }
            finally
            {
                oSql.CloseConnection();
            }
        }

        /// <summary>
        /// An empty region falls back to the configured default. Each forecast row becomes one
        /// ucPocasi in flowPocasi. When the region has no rows, the first region found in the
        /// table, or an empty string if there is none, is saved as the new default. The display
        /// itself is not reloaded.
        /// </summary>
        private void LoadPocasi(string defKraj)
        {
            SqlString oSql = new SqlString();
            SqlCeDataReader rs = null;
            bool nacteno = false;

            if (defKraj.Equals(""))
            {
                defKraj = cApp.Data.ConfigGet("def_pocasi_kraj");
            }

            flowPocasi.Controls.Clear();

            try
            {
                oSql.Open();
                string sql = "SELECT kraj,datum,typ,teplota FROM pocasi WHERE kraj=@kraj";
                SqlCeCommand comm = new SqlCeCommand(sql, oSql.Conn);
                comm.Parameters.Add("@kraj", defKraj);
                rs = comm.ExecuteReader();
                while (rs.Read())
                {
                    Belmerio.Controls.ucPocasi ucp = new Belmerio.Controls.ucPocasi();
                    ucp.SetPocasi(rs.GetString(2).ToString(), rs.GetString(3).ToString(), rs.GetDateTime(1));
                    flowPocasi.Controls.Add(ucp);
                    nacteno = true;
                }
                rs.Close();
                if (nacteno == false)
                {
                    comm = new SqlCeCommand("SELECT kraj FROM pocasi", oSql.Conn);
                    rs = comm.ExecuteReader();
                    string newKraj = "";
                    while (rs.Read())
                    {
                        newKraj = rs.GetString(0).ToString();
                        break;
                    }
                    rs.Close();
                    cApp.Data.ConfigSet("def_pocasi_kraj", newKraj);
                }
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba načteni poačsi - combobox"));
            }
            finally
            {
                oSql.CloseConnection();
            }
        }

        /// <summary>
        /// Loads the forecast for the chosen region and saves it as the default, which the toolbar
        /// forecast and the next start then use. The wait cursor covers the database work.
        /// </summary>
        private void cmbPocasiVyber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.LoadPocasi(cmbPocasiVyber.Items[cmbPocasiVyber.SelectedIndex].ToString());
                cApp.Data.ConfigSet("def_pocasi_kraj", cmbPocasiVyber.Items[cmbPocasiVyber.SelectedIndex].ToString());
                this.Cursor = Cursors.Default;
            }
            catch (Exception ez)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ez).GetErrorText());
            }
        }
        /// <summary>
        /// Runs the preset alert search from HledejPoradyNaUpozorneni.
        /// </summary>
        private void toolStripButtonPozor_Click(object sender, EventArgs e)
        {
            HledejPoradyNaUpozorneni();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

#endregion

        



        #region Zavreni obrazovky
        /// <summary>
        /// Stores "1" only for a normal window. Maximized and minimized both store "0", so the next
        /// start opens maximized. The position and size are saved as the form reports them, and
        /// frmMain_Load clamps negative values to 0 when it reads them back. The grid flag and zoom
        /// are saved too.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                cApp.Data.ConfigSet("frmMainWindowState", "1");
            }
            else
            {
                cApp.Data.ConfigSet("frmMainWindowState", "0");
            }

            cApp.Data.ConfigSet("main_left", this.Left.ToString());
            cApp.Data.ConfigSet("main_top", this.Top.ToString());
            cApp.Data.ConfigSet("main_width", this.Width.ToString());
            cApp.Data.ConfigSet("main_height", this.Height.ToString());

            if (jeMrizka)
            {
                cApp.Data.ConfigSet("je_mrizka", "1");
            }
            else
            {
                cApp.Data.ConfigSet("je_mrizka", "0");
            }

            cApp.Data.ConfigSet("tv_zoom", this.trackBarZoom.Value.ToString());
        }

        /// <summary>
        /// Clears the global reference first so no other code reaches a closed window, then
        /// disposes each module form that was created.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // odpojit reference main
            cApp.refFrmMain = null;

            // uvolnit vsechny formy
            if (refKina != null)
            {
                refKina.Dispose();
            }
            if (refSetup != null)
            {
                refSetup.Dispose();
            }
            if (refHledej != null)
            {
                refHledej.Dispose();
            }
            if (refPozor != null)
            {
                refPozor.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Re-renders the listing with the current filters.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            this.LoadDataStranky();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only imgPocasi was created with components as its container. Controls on the form
            // are released by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metoda vyžadována pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.linkReklama = new System.Windows.Forms.LinkLabel();
            this.panelReklama = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelTextTop = new System.Windows.Forms.Panel();
            this.linkLicenceInfo = new System.Windows.Forms.LinkLabel();
            this.labLIcenceKlik = new System.Windows.Forms.LinkLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStav = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAkce = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrTimeOnline = new System.Timers.Timer();
            this.imgPocasi = new System.Windows.Forms.ImageList(this.components);
            this.timerZoomOut = new System.Timers.Timer();
            this.tabControl = new Belmerio.Controls.CustomTabControl();
            this.btnZoomSet100 = new System.Windows.Forms.TabPage();
            this.panelUpozorneni = new System.Windows.Forms.Panel();
            this.panelHledej = new System.Windows.Forms.Panel();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labNacitam = new System.Windows.Forms.Label();
            this.panelBublina = new System.Windows.Forms.Panel();
            this.labBublinaPopis = new System.Windows.Forms.TextBox();
            this.labHodnoceni = new System.Windows.Forms.Label();
            this.picHodnoceni10 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni9 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni8 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni7 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni6 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni5 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni4 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni3 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni2 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni1 = new System.Windows.Forms.PictureBox();
            this.picBublinaTyp = new System.Windows.Forms.PictureBox();
            this.labBublinaDo = new System.Windows.Forms.Label();
            this.labBublinaOd = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.labBublinaNazev = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.cButton1 = new Belmerio.Controls.cButton();
            this.labSizePercent = new System.Windows.Forms.Label();
            this.trackBarZoom = new System.Windows.Forms.TrackBar();
            this.web = new Belmerio.Controls.cBrowser();
            this.barStr = new System.Windows.Forms.ToolStrip();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.item_SelectDatum = new System.Windows.Forms.ToolStripComboBox();
            this.btnPrevDay = new System.Windows.Forms.ToolStripButton();
            this.btnNextDay = new System.Windows.Forms.ToolStripButton();
            this.item_801 = new System.Windows.Forms.ToolStripButton();
            this.item_tvted = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelZobrazitOd = new System.Windows.Forms.ToolStripLabel();
            this.item_zobrazit_od = new System.Windows.Forms.ToolStripComboBox();
            this.item_lab_typy = new System.Windows.Forms.ToolStripLabel();
            this.item_select_typy_poradu = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZony = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMrizka = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStranky = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPozor = new System.Windows.Forms.ToolStripButton();
            this.labErrorTitle = new System.Windows.Forms.Label();
            this.toolStripTV = new System.Windows.Forms.ToolStrip();
            this.btnProgramProgram = new System.Windows.Forms.ToolStripButton();
            this.btnProgramHledej = new System.Windows.Forms.ToolStripButton();
            this.btnProgramUpozorneni = new System.Windows.Forms.ToolStripButton();
            this.btnProgramTisk = new System.Windows.Forms.ToolStripButton();
            this.tabPocasi = new System.Windows.Forms.TabPage();
            this.flowPocasi = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbPocasiVyber = new System.Windows.Forms.ComboBox();
            this.tabKina = new System.Windows.Forms.TabPage();
            this.tabNastaveni = new System.Windows.Forms.TabPage();
            this.panelReklama.SuspendLayout();
            this.panelTextTop.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmrTimeOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerZoomOut)).BeginInit();
            this.tabControl.SuspendLayout();
            this.btnZoomSet100.SuspendLayout();
            this.panelProgram.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBublina.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBublinaTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panelZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.toolStripTV.SuspendLayout();
            this.tabPocasi.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkReklama
            // 
            this.linkReklama.ActiveLinkColor = System.Drawing.Color.White;
            this.linkReklama.AutoSize = true;
            this.linkReklama.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkReklama.LinkColor = System.Drawing.Color.White;
            this.linkReklama.Location = new System.Drawing.Point(12, 1);
            this.linkReklama.Name = "linkReklama";
            this.linkReklama.Size = new System.Drawing.Size(405, 22);
            this.linkReklama.TabIndex = 0;
            this.linkReklama.TabStop = true;
            this.linkReklama.Text = "Reklama blablba Reklam reklama reklůama";
            // 
            // panelReklama
            // 
            this.panelReklama.BackColor = System.Drawing.SystemColors.Control;
            this.panelReklama.Controls.Add(this.linkLabel1);
            this.panelReklama.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReklama.Location = new System.Drawing.Point(0, 0);
            this.panelReklama.Name = "panelReklama";
            this.panelReklama.Size = new System.Drawing.Size(1138, 27);
            this.panelReklama.TabIndex = 24;
            this.panelReklama.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.White;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Location = new System.Drawing.Point(12, 1);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(405, 22);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Reklama blablba Reklam reklama reklůama";
            // 
            // panelTextTop
            // 
            this.panelTextTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panelTextTop.Controls.Add(this.linkLicenceInfo);
            this.panelTextTop.Controls.Add(this.labLIcenceKlik);
            this.panelTextTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTextTop.Location = new System.Drawing.Point(0, 27);
            this.panelTextTop.Name = "panelTextTop";
            this.panelTextTop.Size = new System.Drawing.Size(1138, 21);
            this.panelTextTop.TabIndex = 25;
            this.panelTextTop.Visible = false;
            // 
            // linkLicenceInfo
            // 
            this.linkLicenceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLicenceInfo.AutoSize = true;
            this.linkLicenceInfo.BackColor = System.Drawing.Color.Transparent;
            this.linkLicenceInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLicenceInfo.LinkColor = System.Drawing.Color.Red;
            this.linkLicenceInfo.Location = new System.Drawing.Point(1001, 2);
            this.linkLicenceInfo.Name = "linkLicenceInfo";
            this.linkLicenceInfo.Size = new System.Drawing.Size(130, 16);
            this.linkLicenceInfo.TabIndex = 1;
            this.linkLicenceInfo.TabStop = true;
            this.linkLicenceInfo.Text = "Informace o licenci";
            this.linkLicenceInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLicenceInfo_LinkClicked);
            // 
            // labLIcenceKlik
            // 
            this.labLIcenceKlik.AutoSize = true;
            this.labLIcenceKlik.BackColor = System.Drawing.Color.Transparent;
            this.labLIcenceKlik.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labLIcenceKlik.LinkColor = System.Drawing.Color.Red;
            this.labLIcenceKlik.Location = new System.Drawing.Point(7, 2);
            this.labLIcenceKlik.Name = "labLIcenceKlik";
            this.labLIcenceKlik.Size = new System.Drawing.Size(381, 16);
            this.labLIcenceKlik.TabIndex = 0;
            this.labLIcenceKlik.TabStop = true;
            this.labLIcenceKlik.Text = "Vaše licence vyprší za 5 dní, pro prodloužení klikněte zde !";
            this.labLIcenceKlik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labLIcenceKlik_LinkClicked_1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCas,
            this.toolStripStatusLabelStav,
            this.toolStripStatusLabelAkce});
            this.statusStrip1.Location = new System.Drawing.Point(0, 607);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1138, 22);
            this.statusStrip1.TabIndex = 26;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCas
            // 
            this.toolStripStatusLabelCas.Name = "toolStripStatusLabelCas";
            this.toolStripStatusLabelCas.Size = new System.Drawing.Size(106, 17);
            this.toolStripStatusLabelCas.Text = "30.12.2005 12:56:12";
            // 
            // toolStripStatusLabelStav
            // 
            this.toolStripStatusLabelStav.Name = "toolStripStatusLabelStav";
            this.toolStripStatusLabelStav.Size = new System.Drawing.Size(78, 17);
            this.toolStripStatusLabelStav.Text = "Stav apliakce:";
            // 
            // toolStripStatusLabelAkce
            // 
            this.toolStripStatusLabelAkce.Name = "toolStripStatusLabelAkce";
            this.toolStripStatusLabelAkce.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabelAkce.Text = "toolStripStatusLabel1";
            // 
            // tmrTimeOnline
            // 
            this.tmrTimeOnline.Enabled = true;
            this.tmrTimeOnline.Interval = 1000;
            this.tmrTimeOnline.SynchronizingObject = this;
            this.tmrTimeOnline.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrTimeOnline_Elapsed);
            // 
            // imgPocasi
            // 
            for (int i = 0; i < 37; i++) this.imgPocasi.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imgPocasi.TransparentColor = System.Drawing.Color.Transparent;
            this.imgPocasi.Images.SetKeyName(0, "j.gif");
            this.imgPocasi.Images.SetKeyName(1, "m.gif");
            this.imgPocasi.Images.SetKeyName(2, "o.gif");
            this.imgPocasi.Images.SetKeyName(3, "ob.gif");
            this.imgPocasi.Images.SetKeyName(4, "od.gif");
            this.imgPocasi.Images.SetKeyName(5, "odp.gif");
            this.imgPocasi.Images.SetKeyName(6, "ods.gif");
            this.imgPocasi.Images.SetKeyName(7, "odsp.gif");
            this.imgPocasi.Images.SetKeyName(8, "om.gif");
            this.imgPocasi.Images.SetKeyName(9, "os.gif");
            this.imgPocasi.Images.SetKeyName(10, "osp.gif");
            this.imgPocasi.Images.SetKeyName(11, "p.gif");
            this.imgPocasi.Images.SetKeyName(12, "pb.gif");
            this.imgPocasi.Images.SetKeyName(13, "pd.gif");
            this.imgPocasi.Images.SetKeyName(14, "pdp.gif");
            this.imgPocasi.Images.SetKeyName(15, "pds.gif");
            this.imgPocasi.Images.SetKeyName(16, "pdsp.gif");
            this.imgPocasi.Images.SetKeyName(17, "psp.gif");
            this.imgPocasi.Images.SetKeyName(18, "sj.gif");
            this.imgPocasi.Images.SetKeyName(19, "sz.gif");
            this.imgPocasi.Images.SetKeyName(20, "szb.gif");
            this.imgPocasi.Images.SetKeyName(21, "szd.gif");
            this.imgPocasi.Images.SetKeyName(22, "szdp.gif");
            this.imgPocasi.Images.SetKeyName(23, "szds.gif");
            this.imgPocasi.Images.SetKeyName(24, "szdsp.gif");
            this.imgPocasi.Images.SetKeyName(25, "szm.gif");
            this.imgPocasi.Images.SetKeyName(26, "szs.gif");
            this.imgPocasi.Images.SetKeyName(27, "szsp.gif");
            this.imgPocasi.Images.SetKeyName(28, "z.gif");
            this.imgPocasi.Images.SetKeyName(29, "zb.gif");
            this.imgPocasi.Images.SetKeyName(30, "zd.gif");
            this.imgPocasi.Images.SetKeyName(31, "zdp.gif");
            this.imgPocasi.Images.SetKeyName(32, "zds.gif");
            this.imgPocasi.Images.SetKeyName(33, "zdsp.gif");
            this.imgPocasi.Images.SetKeyName(34, "zm.gif");
            this.imgPocasi.Images.SetKeyName(35, "zs.gif");
            this.imgPocasi.Images.SetKeyName(36, "zsp.gif");
            // 
            // timerZoomOut
            // 
            this.timerZoomOut.Interval = 1000;
            this.timerZoomOut.SynchronizingObject = this;
            this.timerZoomOut.Elapsed += new System.Timers.ElapsedEventHandler(this.timerZoomOut_Elapsed);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.btnZoomSet100);
            this.tabControl.Controls.Add(this.tabPocasi);
            this.tabControl.Controls.Add(this.tabKina);
            this.tabControl.Controls.Add(this.tabNastaveni);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl.ItemSize = new System.Drawing.Size(120, 20);
            this.tabControl.Location = new System.Drawing.Point(0, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1138, 559);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // btnZoomSet100
            // 
            this.btnZoomSet100.Controls.Add(this.panelUpozorneni);
            this.btnZoomSet100.Controls.Add(this.panelHledej);
            this.btnZoomSet100.Controls.Add(this.panelProgram);
            this.btnZoomSet100.Controls.Add(this.labErrorTitle);
            this.btnZoomSet100.Controls.Add(this.toolStripTV);
            this.btnZoomSet100.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnZoomSet100.Location = new System.Drawing.Point(4, 24);
            this.btnZoomSet100.Name = "btnZoomSet100";
            this.btnZoomSet100.Padding = new System.Windows.Forms.Padding(3);
            this.btnZoomSet100.Size = new System.Drawing.Size(1130, 531);
            this.btnZoomSet100.TabIndex = 0;
            this.btnZoomSet100.Text = "tabTV";
            this.btnZoomSet100.UseVisualStyleBackColor = true;
            // 
            // panelUpozorneni
            // 
            this.panelUpozorneni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUpozorneni.Location = new System.Drawing.Point(931, 43);
            this.panelUpozorneni.Name = "panelUpozorneni";
            this.panelUpozorneni.Size = new System.Drawing.Size(170, 221);
            this.panelUpozorneni.TabIndex = 31;
            this.panelUpozorneni.Visible = false;
            // 
            // panelHledej
            // 
            this.panelHledej.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHledej.Location = new System.Drawing.Point(931, 284);
            this.panelHledej.Name = "panelHledej";
            this.panelHledej.Size = new System.Drawing.Size(170, 221);
            this.panelHledej.TabIndex = 32;
            this.panelHledej.Visible = false;
            // 
            // panelProgram
            // 
            this.panelProgram.BackColor = System.Drawing.SystemColors.Control;
            this.panelProgram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgram.Controls.Add(this.panel1);
            this.panelProgram.Controls.Add(this.panelBublina);
            this.panelProgram.Controls.Add(this.panelZoom);
            this.panelProgram.Controls.Add(this.web);
            this.panelProgram.Controls.Add(this.barStr);
            this.panelProgram.Controls.Add(this.toolStrip2);
            this.panelProgram.Location = new System.Drawing.Point(41, 43);
            this.panelProgram.Name = "panelProgram";
            this.panelProgram.Size = new System.Drawing.Size(875, 494);
            this.panelProgram.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(215)))), ((int)(((byte)(239)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.labNacitam);
            this.panel1.Location = new System.Drawing.Point(59, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 62);
            this.panel1.TabIndex = 23;
            this.panel1.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 32);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(374, 16);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 21;
            this.progressBar1.UseWaitCursor = true;
            this.progressBar1.Value = 12;
            // 
            // labNacitam
            // 
            this.labNacitam.AutoSize = true;
            this.labNacitam.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNacitam.Location = new System.Drawing.Point(64, 9);
            this.labNacitam.Name = "labNacitam";
            this.labNacitam.Size = new System.Drawing.Size(119, 18);
            this.labNacitam.TabIndex = 22;
            this.labNacitam.Text = "cekejte prosim";
            // 
            // panelBublina
            // 
            this.panelBublina.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(192)))), ((int)(((byte)(242)))));
            this.panelBublina.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBublina.Controls.Add(this.labBublinaPopis);
            this.panelBublina.Controls.Add(this.labHodnoceni);
            this.panelBublina.Controls.Add(this.picHodnoceni10);
            this.panelBublina.Controls.Add(this.picHodnoceni9);
            this.panelBublina.Controls.Add(this.picHodnoceni8);
            this.panelBublina.Controls.Add(this.picHodnoceni7);
            this.panelBublina.Controls.Add(this.picHodnoceni6);
            this.panelBublina.Controls.Add(this.picHodnoceni5);
            this.panelBublina.Controls.Add(this.picHodnoceni4);
            this.panelBublina.Controls.Add(this.picHodnoceni3);
            this.panelBublina.Controls.Add(this.picHodnoceni2);
            this.panelBublina.Controls.Add(this.picHodnoceni1);
            this.panelBublina.Controls.Add(this.picBublinaTyp);
            this.panelBublina.Controls.Add(this.labBublinaDo);
            this.panelBublina.Controls.Add(this.labBublinaOd);
            this.panelBublina.Controls.Add(this.picLogo);
            this.panelBublina.Controls.Add(this.labBublinaNazev);
            this.panelBublina.Controls.Add(this.label4);
            this.panelBublina.Location = new System.Drawing.Point(431, 228);
            this.panelBublina.Name = "panelBublina";
            this.panelBublina.Size = new System.Drawing.Size(280, 285);
            this.panelBublina.TabIndex = 24;
            this.panelBublina.Visible = false;
            this.panelBublina.MouseLeave += new System.EventHandler(this.panelBublina_MouseLeave);
            // 
            // labBublinaPopis
            // 
            this.labBublinaPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labBublinaPopis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(192)))), ((int)(((byte)(242)))));
            this.labBublinaPopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labBublinaPopis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labBublinaPopis.Location = new System.Drawing.Point(55, 74);
            this.labBublinaPopis.MaxLength = 255;
            this.labBublinaPopis.Multiline = true;
            this.labBublinaPopis.Name = "labBublinaPopis";
            this.labBublinaPopis.Size = new System.Drawing.Size(220, 206);
            this.labBublinaPopis.TabIndex = 46;
            // 
            // labHodnoceni
            // 
            this.labHodnoceni.AutoSize = true;
            this.labHodnoceni.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labHodnoceni.Location = new System.Drawing.Point(200, 55);
            this.labHodnoceni.Name = "labHodnoceni";
            this.labHodnoceni.Size = new System.Drawing.Size(37, 14);
            this.labHodnoceni.TabIndex = 45;
            this.labHodnoceni.Text = "0 z 10";
            // 
            // picHodnoceni10
            // 
            this.picHodnoceni10.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni10.Image")));
            this.picHodnoceni10.Location = new System.Drawing.Point(179, 53);
            this.picHodnoceni10.Name = "picHodnoceni10";
            this.picHodnoceni10.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni10.TabIndex = 44;
            this.picHodnoceni10.TabStop = false;
            // 
            // picHodnoceni9
            // 
            this.picHodnoceni9.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni9.Image")));
            this.picHodnoceni9.Location = new System.Drawing.Point(165, 53);
            this.picHodnoceni9.Name = "picHodnoceni9";
            this.picHodnoceni9.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni9.TabIndex = 43;
            this.picHodnoceni9.TabStop = false;
            // 
            // picHodnoceni8
            // 
            this.picHodnoceni8.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni8.Image")));
            this.picHodnoceni8.Location = new System.Drawing.Point(151, 53);
            this.picHodnoceni8.Name = "picHodnoceni8";
            this.picHodnoceni8.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni8.TabIndex = 42;
            this.picHodnoceni8.TabStop = false;
            // 
            // picHodnoceni7
            // 
            this.picHodnoceni7.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni7.Image")));
            this.picHodnoceni7.Location = new System.Drawing.Point(137, 53);
            this.picHodnoceni7.Name = "picHodnoceni7";
            this.picHodnoceni7.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni7.TabIndex = 41;
            this.picHodnoceni7.TabStop = false;
            // 
            // picHodnoceni6
            // 
            this.picHodnoceni6.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni6.Image")));
            this.picHodnoceni6.Location = new System.Drawing.Point(123, 53);
            this.picHodnoceni6.Name = "picHodnoceni6";
            this.picHodnoceni6.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni6.TabIndex = 40;
            this.picHodnoceni6.TabStop = false;
            // 
            // picHodnoceni5
            // 
            this.picHodnoceni5.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni5.Image")));
            this.picHodnoceni5.Location = new System.Drawing.Point(110, 53);
            this.picHodnoceni5.Name = "picHodnoceni5";
            this.picHodnoceni5.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni5.TabIndex = 39;
            this.picHodnoceni5.TabStop = false;
            // 
            // picHodnoceni4
            // 
            this.picHodnoceni4.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni4.Image")));
            this.picHodnoceni4.Location = new System.Drawing.Point(97, 53);
            this.picHodnoceni4.Name = "picHodnoceni4";
            this.picHodnoceni4.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni4.TabIndex = 38;
            this.picHodnoceni4.TabStop = false;
            // 
            // picHodnoceni3
            // 
            this.picHodnoceni3.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni3.Image")));
            this.picHodnoceni3.Location = new System.Drawing.Point(83, 53);
            this.picHodnoceni3.Name = "picHodnoceni3";
            this.picHodnoceni3.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni3.TabIndex = 37;
            this.picHodnoceni3.TabStop = false;
            // 
            // picHodnoceni2
            // 
            this.picHodnoceni2.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni2.Image")));
            this.picHodnoceni2.Location = new System.Drawing.Point(69, 53);
            this.picHodnoceni2.Name = "picHodnoceni2";
            this.picHodnoceni2.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni2.TabIndex = 36;
            this.picHodnoceni2.TabStop = false;
            // 
            // picHodnoceni1
            // 
            this.picHodnoceni1.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni1.Image")));
            this.picHodnoceni1.Location = new System.Drawing.Point(55, 53);
            this.picHodnoceni1.Name = "picHodnoceni1";
            this.picHodnoceni1.Size = new System.Drawing.Size(15, 15);
            this.picHodnoceni1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHodnoceni1.TabIndex = 35;
            this.picHodnoceni1.TabStop = false;
            // 
            // picBublinaTyp
            // 
            this.picBublinaTyp.Image = ((System.Drawing.Image)(resources.GetObject("picBublinaTyp.Image")));
            this.picBublinaTyp.Location = new System.Drawing.Point(8, 74);
            this.picBublinaTyp.Name = "picBublinaTyp";
            this.picBublinaTyp.Size = new System.Drawing.Size(31, 12);
            this.picBublinaTyp.TabIndex = 24;
            this.picBublinaTyp.TabStop = false;
            // 
            // labBublinaDo
            // 
            this.labBublinaDo.AutoSize = true;
            this.labBublinaDo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labBublinaDo.Location = new System.Drawing.Point(4, 51);
            this.labBublinaDo.Name = "labBublinaDo";
            this.labBublinaDo.Size = new System.Drawing.Size(40, 16);
            this.labBublinaDo.TabIndex = 8;
            this.labBublinaDo.Text = "22:55";
            this.labBublinaDo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labBublinaOd
            // 
            this.labBublinaOd.AutoSize = true;
            this.labBublinaOd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labBublinaOd.Location = new System.Drawing.Point(4, 30);
            this.labBublinaOd.Name = "labBublinaOd";
            this.labBublinaOd.Size = new System.Drawing.Size(40, 16);
            this.labBublinaOd.TabIndex = 6;
            this.labBublinaOd.Text = "22:30";
            this.labBublinaOd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(6, 5);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(38, 22);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 5;
            this.picLogo.TabStop = false;
            // 
            // labBublinaNazev
            // 
            this.labBublinaNazev.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labBublinaNazev.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labBublinaNazev.Location = new System.Drawing.Point(54, 5);
            this.labBublinaNazev.Name = "labBublinaNazev";
            this.labBublinaNazev.Size = new System.Drawing.Size(221, 41);
            this.labBublinaNazev.TabIndex = 0;
            this.labBublinaNazev.Text = "Červený jestřáb zestřelen";
            this.labBublinaNazev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(19, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelZoom
            // 
            this.panelZoom.BackColor = System.Drawing.Color.LightGray;
            this.panelZoom.Controls.Add(this.cButton1);
            this.panelZoom.Controls.Add(this.labSizePercent);
            this.panelZoom.Controls.Add(this.trackBarZoom);
            this.panelZoom.Location = new System.Drawing.Point(567, 27);
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.Size = new System.Drawing.Size(42, 165);
            this.panelZoom.TabIndex = 33;
            this.panelZoom.Visible = false;
            // 
            // cButton1
            // 
            this.cButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.cButton1.Location = new System.Drawing.Point(3, 142);
            this.cButton1.Name = "cButton1";
            this.cButton1.Size = new System.Drawing.Size(34, 18);
            this.cButton1.TabIndex = 34;
            this.cButton1.Text = "100%";
            this.cButton1.UseVisualStyleBackColor = true;
            this.cButton1.Click += new System.EventHandler(this.cButton1_Click);
            // 
            // labSizePercent
            // 
            this.labSizePercent.AutoSize = true;
            this.labSizePercent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSizePercent.Location = new System.Drawing.Point(2, 124);
            this.labSizePercent.Name = "labSizePercent";
            this.labSizePercent.Size = new System.Drawing.Size(39, 16);
            this.labSizePercent.TabIndex = 33;
            this.labSizePercent.Text = "100%";
            this.labSizePercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.LargeChange = 25;
            this.trackBarZoom.Location = new System.Drawing.Point(1, 1);
            this.trackBarZoom.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarZoom.Maximum = 250;
            this.trackBarZoom.Minimum = 75;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarZoom.Size = new System.Drawing.Size(45, 123);
            this.trackBarZoom.SmallChange = 5;
            this.trackBarZoom.TabIndex = 32;
            this.trackBarZoom.TickFrequency = 25;
            this.trackBarZoom.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarZoom.Value = 100;
            this.trackBarZoom.Scroll += new System.EventHandler(this.trackBarZoom_Scroll);
            this.trackBarZoom.MouseLeave += new System.EventHandler(this.trackBarZoom_MouseLeave);
            this.trackBarZoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBarZoom_MouseMove);
            // 
            // web
            // 
            this.web.Location = new System.Drawing.Point(139, 197);
            this.web.MinimumSize = new System.Drawing.Size(20, 20);
            this.web.Name = "web";
            this.web.ScriptErrorsSuppressed = true;
            this.web.Size = new System.Drawing.Size(232, 118);
            this.web.TabIndex = 28;
            this.web.WebBrowserShortcutsEnabled = false;
            this.web.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.web_DocumentCompleted);
            // 
            // barStr
            // 
            this.barStr.Dock = System.Windows.Forms.DockStyle.Left;
            this.barStr.Location = new System.Drawing.Point(0, 25);
            this.barStr.Name = "barStr";
            this.barStr.Size = new System.Drawing.Size(32, 467);
            this.barStr.TabIndex = 34;
            this.barStr.Text = "toolStrip3";
            this.barStr.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.item_SelectDatum,
            this.btnPrevDay,
            this.btnNextDay,
            this.item_801,
            this.item_tvted,
            this.toolStripButtonRefresh,
            this.toolStripLabelZobrazitOd,
            this.item_zobrazit_od,
            this.item_lab_typy,
            this.item_select_typy_poradu,
            this.toolStripButtonZoom,
            this.toolStripButtonZony,
            this.toolStripButtonMrizka,
            this.toolStripButtonStranky,
            this.toolStripButtonPozor});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(873, 25);
            this.toolStrip2.TabIndex = 25;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // item_SelectDatum
            // 
            this.item_SelectDatum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.item_SelectDatum.Name = "item_SelectDatum";
            this.item_SelectDatum.Size = new System.Drawing.Size(140, 25);
            this.item_SelectDatum.SelectedIndexChanged += new System.EventHandler(this.item_SelectDatum_SelectedIndexChanged);
            this.item_SelectDatum.Click += new System.EventHandler(this.item_SelectDatum_Click);
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevDay.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevDay.Image")));
            this.btnPrevDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(23, 22);
            this.btnPrevDay.Text = "toolStripButton1";
            this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // btnNextDay
            // 
            this.btnNextDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextDay.Image = ((System.Drawing.Image)(resources.GetObject("btnNextDay.Image")));
            this.btnNextDay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(23, 22);
            this.btnNextDay.Text = "toolStripButton2";
            this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // item_801
            // 
            this.item_801.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.item_801.Image = ((System.Drawing.Image)(resources.GetObject("item_801.Image")));
            this.item_801.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.item_801.Name = "item_801";
            this.item_801.Size = new System.Drawing.Size(23, 22);
            this.item_801.Text = "toolStripButton4";
            this.item_801.Click += new System.EventHandler(this.item_801_Click);
            // 
            // item_tvted
            // 
            this.item_tvted.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.item_tvted.Image = ((System.Drawing.Image)(resources.GetObject("item_tvted.Image")));
            this.item_tvted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.item_tvted.Name = "item_tvted";
            this.item_tvted.Size = new System.Drawing.Size(23, 22);
            this.item_tvted.Text = "toolStripButton3";
            this.item_tvted.Click += new System.EventHandler(this.item_tvted_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRefresh.Text = "toolStripButton1";
            this.toolStripButtonRefresh.Visible = false;
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripLabelZobrazitOd
            // 
            this.toolStripLabelZobrazitOd.Name = "toolStripLabelZobrazitOd";
            this.toolStripLabelZobrazitOd.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabelZobrazitOd.Text = "zobrazit od";
            // 
            // item_zobrazit_od
            // 
            this.item_zobrazit_od.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.item_zobrazit_od.Name = "item_zobrazit_od";
            this.item_zobrazit_od.Size = new System.Drawing.Size(75, 25);
            this.item_zobrazit_od.SelectedIndexChanged += new System.EventHandler(this.item_zobrazit_od_SelectedIndexChanged);
            // 
            // item_lab_typy
            // 
            this.item_lab_typy.Name = "item_lab_typy";
            this.item_lab_typy.Size = new System.Drawing.Size(65, 22);
            this.item_lab_typy.Text = "typ pořadů";
            // 
            // item_select_typy_poradu
            // 
            this.item_select_typy_poradu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.item_select_typy_poradu.Name = "item_select_typy_poradu";
            this.item_select_typy_poradu.Size = new System.Drawing.Size(121, 25);
            this.item_select_typy_poradu.SelectedIndexChanged += new System.EventHandler(this.item_select_typy_poradu_SelectedIndexChanged);
            // 
            // toolStripButtonZoom
            // 
            this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoom.Image")));
            this.toolStripButtonZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoom.Name = "toolStripButtonZoom";
            this.toolStripButtonZoom.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoom.Text = "toolStripButton1";
            this.toolStripButtonZoom.Click += new System.EventHandler(this.toolStripButtonZoom_Click);
            // 
            // toolStripButtonZony
            // 
            this.toolStripButtonZony.CheckOnClick = true;
            this.toolStripButtonZony.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZony.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZony.Image")));
            this.toolStripButtonZony.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZony.Name = "toolStripButtonZony";
            this.toolStripButtonZony.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZony.Text = "toolStripButton1";
            this.toolStripButtonZony.Click += new System.EventHandler(this.toolStripButtonZony_Click);
            // 
            // toolStripButtonMrizka
            // 
            this.toolStripButtonMrizka.CheckOnClick = true;
            this.toolStripButtonMrizka.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMrizka.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMrizka.Image")));
            this.toolStripButtonMrizka.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMrizka.Name = "toolStripButtonMrizka";
            this.toolStripButtonMrizka.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMrizka.Text = "toolStripButton1";
            this.toolStripButtonMrizka.Click += new System.EventHandler(this.toolStripButtonMrizka_Click);
            // 
            // toolStripButtonStranky
            // 
            this.toolStripButtonStranky.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStranky.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStranky.Image")));
            this.toolStripButtonStranky.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStranky.Name = "toolStripButtonStranky";
            this.toolStripButtonStranky.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStranky.Text = "Stránky";
            this.toolStripButtonStranky.Visible = false;
            // 
            // toolStripButtonPozor
            // 
            this.toolStripButtonPozor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPozor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPozor.Image")));
            this.toolStripButtonPozor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPozor.Name = "toolStripButtonPozor";
            this.toolStripButtonPozor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPozor.Text = "Pořady na upozornění";
            this.toolStripButtonPozor.Click += new System.EventHandler(this.toolStripButtonPozor_Click);
            // 
            // labErrorTitle
            // 
            this.labErrorTitle.AutoSize = true;
            this.labErrorTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labErrorTitle.Location = new System.Drawing.Point(486, 3);
            this.labErrorTitle.Name = "labErrorTitle";
            this.labErrorTitle.Size = new System.Drawing.Size(69, 18);
            this.labErrorTitle.TabIndex = 28;
            this.labErrorTitle.Text = "labError";
            this.labErrorTitle.Visible = false;
            // 
            // toolStripTV
            // 
            this.toolStripTV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnProgramProgram,
            this.btnProgramHledej,
            this.btnProgramUpozorneni,
            this.btnProgramTisk});
            this.toolStripTV.Location = new System.Drawing.Point(3, 3);
            this.toolStripTV.Name = "toolStripTV";
            this.toolStripTV.Size = new System.Drawing.Size(1124, 25);
            this.toolStripTV.TabIndex = 26;
            this.toolStripTV.Text = "toolStrip1";
            this.toolStripTV.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // btnProgramProgram
            // 
            this.btnProgramProgram.Checked = true;
            this.btnProgramProgram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnProgramProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramProgram.Image")));
            this.btnProgramProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramProgram.Name = "btnProgramProgram";
            this.btnProgramProgram.Size = new System.Drawing.Size(57, 22);
            this.btnProgramProgram.Text = "Program";
            this.btnProgramProgram.Click += new System.EventHandler(this.btnProgramProgram_Click);
            // 
            // btnProgramHledej
            // 
            this.btnProgramHledej.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramHledej.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramHledej.Image")));
            this.btnProgramHledej.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramHledej.Name = "btnProgramHledej";
            this.btnProgramHledej.Size = new System.Drawing.Size(75, 22);
            this.btnProgramHledej.Text = "Vyhledávání";
            this.btnProgramHledej.Click += new System.EventHandler(this.btnProgramHledej_Click);
            // 
            // btnProgramUpozorneni
            // 
            this.btnProgramUpozorneni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramUpozorneni.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramUpozorneni.Image")));
            this.btnProgramUpozorneni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramUpozorneni.Name = "btnProgramUpozorneni";
            this.btnProgramUpozorneni.Size = new System.Drawing.Size(72, 22);
            this.btnProgramUpozorneni.Text = "Upozornění";
            this.btnProgramUpozorneni.Visible = false;
            this.btnProgramUpozorneni.Click += new System.EventHandler(this.btnProgramUpozorneni_Click);
            // 
            // btnProgramTisk
            // 
            this.btnProgramTisk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramTisk.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramTisk.Image")));
            this.btnProgramTisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramTisk.Name = "btnProgramTisk";
            this.btnProgramTisk.Size = new System.Drawing.Size(29, 22);
            this.btnProgramTisk.Text = "tisk";
            this.btnProgramTisk.Click += new System.EventHandler(this.btnProgramTisk_Click);
            // 
            // tabPocasi
            // 
            this.tabPocasi.Controls.Add(this.flowPocasi);
            this.tabPocasi.Controls.Add(this.cmbPocasiVyber);
            this.tabPocasi.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabPocasi.Location = new System.Drawing.Point(4, 24);
            this.tabPocasi.Name = "tabPocasi";
            this.tabPocasi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPocasi.Size = new System.Drawing.Size(1130, 531);
            this.tabPocasi.TabIndex = 1;
            this.tabPocasi.Text = "tabPocasi";
            this.tabPocasi.UseVisualStyleBackColor = true;
            // 
            // flowPocasi
            // 
            this.flowPocasi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPocasi.AutoScroll = true;
            this.flowPocasi.BackColor = System.Drawing.Color.Transparent;
            this.flowPocasi.Location = new System.Drawing.Point(8, 36);
            this.flowPocasi.Name = "flowPocasi";
            this.flowPocasi.Size = new System.Drawing.Size(1010, 256);
            this.flowPocasi.TabIndex = 7;
            // 
            // cmbPocasiVyber
            // 
            this.cmbPocasiVyber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPocasiVyber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbPocasiVyber.FormattingEnabled = true;
            this.cmbPocasiVyber.Location = new System.Drawing.Point(8, 6);
            this.cmbPocasiVyber.Name = "cmbPocasiVyber";
            this.cmbPocasiVyber.Size = new System.Drawing.Size(230, 24);
            this.cmbPocasiVyber.TabIndex = 8;
            this.cmbPocasiVyber.SelectedIndexChanged += new System.EventHandler(this.cmbPocasiVyber_SelectedIndexChanged);
            // 
            // tabKina
            // 
            this.tabKina.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabKina.Location = new System.Drawing.Point(4, 24);
            this.tabKina.Name = "tabKina";
            this.tabKina.Padding = new System.Windows.Forms.Padding(3);
            this.tabKina.Size = new System.Drawing.Size(1130, 531);
            this.tabKina.TabIndex = 2;
            this.tabKina.Text = "tabKina";
            this.tabKina.UseVisualStyleBackColor = true;
            // 
            // tabNastaveni
            // 
            this.tabNastaveni.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.tabNastaveni.Location = new System.Drawing.Point(4, 24);
            this.tabNastaveni.Name = "tabNastaveni";
            this.tabNastaveni.Padding = new System.Windows.Forms.Padding(3);
            this.tabNastaveni.Size = new System.Drawing.Size(1130, 531);
            this.tabNastaveni.TabIndex = 3;
            this.tabNastaveni.Text = "tabNastaveni";
            this.tabNastaveni.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 629);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelTextTop);
            this.Controls.Add(this.panelReklama);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(733, 539);
            this.Name = "frmMain";
            this.Text = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panelReklama.ResumeLayout(false);
            this.panelReklama.PerformLayout();
            this.panelTextTop.ResumeLayout(false);
            this.panelTextTop.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmrTimeOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerZoomOut)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.btnZoomSet100.ResumeLayout(false);
            this.btnZoomSet100.PerformLayout();
            this.panelProgram.ResumeLayout(false);
            this.panelProgram.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBublina.ResumeLayout(false);
            this.panelBublina.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBublinaTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panelZoom.ResumeLayout(false);
            this.panelZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStripTV.ResumeLayout(false);
            this.toolStripTV.PerformLayout();
            this.tabPocasi.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Belmerio.Controls.CustomTabControl tabControl;
        /// <summary>
        /// Despite its name, this is the first TabPage (index 0). Its caption comes from the
        /// frmMain_tabTV key, and it holds the programme, search and alert panels.
        /// </summary>
        private System.Windows.Forms.TabPage btnZoomSet100;
        private System.Windows.Forms.TabPage tabPocasi;
        private System.Windows.Forms.TabPage tabKina;
        private System.Windows.Forms.TabPage tabNastaveni;
        private System.Windows.Forms.LinkLabel linkReklama;
        private System.Windows.Forms.Panel panelReklama;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panelTextTop;
        private System.Windows.Forms.LinkLabel labLIcenceKlik;
        private System.Windows.Forms.ToolStrip toolStripTV;
        private System.Windows.Forms.ToolStripButton btnProgramProgram;
        private System.Windows.Forms.ToolStripButton btnProgramHledej;
        private System.Windows.Forms.ToolStripButton btnProgramUpozorneni;
        private System.Windows.Forms.ToolStripButton btnProgramTisk;
        private System.Windows.Forms.Label labErrorTitle;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStav;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAkce;
        private System.Windows.Forms.Panel panelProgram;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labNacitam;
        private System.Windows.Forms.Panel panelBublina;
        private System.Windows.Forms.TextBox labBublinaPopis;
        private System.Windows.Forms.Label labHodnoceni;
        private System.Windows.Forms.PictureBox picHodnoceni10;
        private System.Windows.Forms.PictureBox picHodnoceni9;
        private System.Windows.Forms.PictureBox picHodnoceni8;
        private System.Windows.Forms.PictureBox picHodnoceni7;
        private System.Windows.Forms.PictureBox picHodnoceni6;
        private System.Windows.Forms.PictureBox picHodnoceni5;
        private System.Windows.Forms.PictureBox picHodnoceni4;
        private System.Windows.Forms.PictureBox picHodnoceni3;
        private System.Windows.Forms.PictureBox picHodnoceni2;
        private System.Windows.Forms.PictureBox picHodnoceni1;
        private System.Windows.Forms.PictureBox picBublinaTyp;
        private System.Windows.Forms.Label labBublinaDo;
        private System.Windows.Forms.Label labBublinaOd;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label labBublinaNazev;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// Public, so other code can read the chosen day. Its index must stay aligned with
        /// datumyFormat.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox item_SelectDatum;
        private System.Windows.Forms.ToolStripButton btnPrevDay;
        private System.Windows.Forms.ToolStripButton btnNextDay;
        private System.Windows.Forms.ToolStripButton item_801;
        private System.Windows.Forms.ToolStripButton item_tvted;
        private System.Windows.Forms.ToolStripLabel toolStripLabelZobrazitOd;
        /// <summary>
        /// Index meaning is fixed by frmMain_Load: 0 now, 1 start, 2..16 hours 9..23, 17 midnight.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox item_zobrazit_od;
        private System.Windows.Forms.ToolStripLabel item_lab_typy;
        private System.Windows.Forms.ToolStripComboBox item_select_typy_poradu;
        /// <summary>
        /// Ticks every 1000 ms from the start, synchronized to this form.
        /// </summary>
        private System.Timers.Timer tmrTimeOnline;
        private System.Windows.Forms.ImageList imgPocasi;
        private System.Windows.Forms.Panel panelUpozorneni;
        /// <summary>
        /// Range 75..250 with steps of 5 (small) and 25 (large); frmMain_Load ignores saved zoom
        /// outside this range.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarZoom;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoom;
        /// <summary>
        /// 1000 ms and initially disabled; it is armed by the zoom button and stops itself in its
        /// Elapsed handler.
        /// </summary>
        private System.Timers.Timer timerZoomOut;
        private System.Windows.Forms.Panel panelZoom;
        private System.Windows.Forms.Label labSizePercent;
        private Belmerio.Controls.cButton cButton1;
        private System.Windows.Forms.Panel panelHledej;
        private System.Windows.Forms.ToolStripButton toolStripButtonZony;
        private System.Windows.Forms.ToolStripButton toolStripButtonMrizka;
        private System.Windows.Forms.ToolStripButton toolStripButtonStranky;
        /// <summary>
        /// Public control showing the generated HTML; script errors are suppressed and browser
        /// shortcuts disabled in the designer.
        /// </summary>
        public Belmerio.Controls.cBrowser web;
        private System.Windows.Forms.LinkLabel linkLicenceInfo;
        private System.Windows.Forms.FlowLayoutPanel flowPocasi;
        private System.Windows.Forms.ComboBox cmbPocasiVyber;
        private System.Windows.Forms.ToolStripButton toolStripButtonPozor;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        /// <summary>
        /// Docked left and hidden by default; NastavStrankovani fills it with one button per page
        /// and shows it only when paging is on.
        /// </summary>
        private System.Windows.Forms.ToolStrip barStr;
		#endregion
    }
}
