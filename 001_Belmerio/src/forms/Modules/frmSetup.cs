/*
 * Edits and applies the program's settings on seven tab pages. PanelLoad copies config values,
 * cApp's in-memory settings, the station and venue lists, the SMS log and the TV-page style keys
 * into the controls. Edits stay in the controls until Uloz checks the ports and writes every page
 * back; Storno simply runs PanelLoad again. Some buttons act at once instead: saving the account,
 * deleting the TV programme or cinemas, clearing the SMS log, and export and import. The private
 * venue list mirrors lstKultura index by index, and reordering and saving both depend on that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Belmerio.Controls;
using WelraNor.LanguageSources2;

namespace Belmerio.forms.Modules
{
    /// <summary>
    /// Settings tab. The main window moves panelModule into its "Nastavení" tab and calls
    /// PanelLoad on every visit. "Uložit" writes every page to the config keys the program reads,
    /// applies what the running program keeps in memory and makes the TV and cinema views reload.
    /// </summary>
    public class frmSetup : frmModulBase
    {
        /// <summary>
        /// Shows cApp.Username. It is refreshed by PanelLoad and again by btnUlozitUcet_Click after
        /// the account is stored.
        /// </summary>
        public Label labPrihlasenyUzivatel;
        public Label labPosledniAktualizace;

        // Config keys of the TV page style (cNastaveniStyluTVprogramu) and their defaults there.
        private string[] cssKlice = new string[] { "css_body_background-color", "css_nadpis_color", "css_nadpis_size", "css_popis_color", "css_popis_size",
            "css_color_zona0", "css_color_zona0_suda", "css_color_zona1", "css_color_zona1_suda", "css_color_zona2", "css_color_zona2_suda",
            "css_color_zona3", "css_color_zona3_suda", "css_color_zona4", "css_color_zona4_suda", "css_sirka_hodiny" };
        /// <summary>
        /// Defaults pair with cssKlice by index, so both arrays must keep the same length (16
        /// each). For example, index 2 is css_nadpis_size with "12", and index 15 is
        /// css_sirka_hodiny with "35".
        /// </summary>
        private string[] cssVychozi = new string[] { "#81BDEF", "Black", "12", "#000000", "12",
            "#59D7FF", "#59D7FF", "#59D7FF", "#59D7FF", "#59D7FF", "#59D7FF",
            "#59D7FF", "#59D7FF", "#59D7FF", "#59D7FF", "35" };

        // Venues in the order of lstKultura.
        private List<cKulturniZarizeni> kultura = new List<cKulturniZarizeni>();

        private System.ComponentModel.IContainer components = null;
        private TabControl tabSetup;
        private TabPage tabObecne;
        private TabPage tabUcet;
        private TabPage tabStanice;
        private TabPage tabKultura;
        private TabPage tabZalohy;
        private TabPage tabSms;
        private TabPage tabVzhled;
        private Button btnUlozit;
        private Button btnStorno;
        private Label labStav;
        private GroupBox grpObecne;
        private Label labDnyDopredu;
        /// <summary>
        /// Its designer Maximum is 14 and numDnyZpet's is 5, which is why PanelLoad clamps the
        /// stored values before assigning them.
        /// </summary>
        private NumericUpDown numDnyDopredu;
        private Label labDnyDopreduDni;
        private Label labDnyZpet;
        private NumericUpDown numDnyZpet;
        private Label labDnyZpetDni;
        private CheckBox chcStahovatKina;
        private CheckBox chcStahovatDivadla;
        private CheckBox chcStahovatObrazky;
        private CheckBox chcShowView;
        private CheckBox chcHodnoceni;
        private CheckBox chcStrankovani;
        private Label labTvNaStrance;
        private NumericUpDown numTvNaStrance;
        private CheckBox chcOtevritOkno;
        private CheckBox chcXmltv;
        private Label labXmltvPort;
        private TextBox txtXmltvPort;
        private CheckBox chcAutoUpdate;
        private Label labKlikPozor;
        /// <summary>
        /// Holds exactly two items, added once in the constructor; the selected index is what Uloz
        /// stores as ConfKlikWebPozor.
        /// </summary>
        private ComboBox cmbKlikPozor;
        private Label labMinutPredem;
        private NumericUpDown numMinutPredem;
        private Label labJazyk;
        private ComboBox cmbJazyk;
        private Label labJazykRestart;
        private GroupBox grpUcet;
        private Label labUzivatel;
        private Label labPosledni;
        private Label labJmeno;
        private TextBox txtUzivatel;
        private Label labHeslo;
        private TextBox txtHeslo;
        private Button btnUlozitUcet;
        private GroupBox grpProxy;
        private CheckBox chcProxy;
        private Label labProxyServer;
        private TextBox txtProxyServer;
        private Label labProxyPort;
        private TextBox txtProxyPort;
        private Label labProxyUser;
        private TextBox txtProxyUser;
        private Label labProxyHeslo;
        private TextBox txtProxyHeslo;
        private GroupBox grpStanice;
        /// <summary>
        /// Station list control. PanelLoad fills it with LoadData, and Uloz saves the order it
        /// reports through GetSeznamStanic.
        /// </summary>
        private cStaniceList staniceList;
        private Button btnStaniceVychozi;
        private Button btnSmazatTv;
        private GroupBox grpKultura;
        /// <summary>
        /// Item i always stands for kultura[i], and its check mark is that venue's Display flag.
        /// </summary>
        private CheckedListBox lstKultura;
        private Button btnKulturaNahoru;
        private Button btnKulturaDolu;
        private Button btnSmazatKina;
        private Button btnExport;
        private Button btnImport;
        private Label labSmsEmail;
        private TextBox txtSmsEmail;
        private Label labSmsOdesilatel;
        private TextBox txtSmsOdesilatel;
        private GroupBox grpSms;
        private DataGridView gridSms;
        private Button btnSmsKredit;
        private Label labSmsKredit;
        private Button btnSmsSmazat;
        private GroupBox grpBarvy;
        /// <summary>
        /// Each row's Tag holds its config key from cssKlice, so saving does not depend on row
        /// order or on the translated label text.
        /// </summary>
        private DataGridView gridCss;
        private DataGridViewTextBoxColumn colNazev;
        private DataGridViewTextBoxColumn colHodnota;

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the localized
        /// texts below are assigned to.
        /// </summary>
        public frmSetup()
        {
            InitializeComponent();

            tabObecne.Text = cApp.Lang.GetText("frmSetup_tab_obecne");
            tabUcet.Text = cApp.Lang.GetText("frmSetup_tab_ucet");
            tabStanice.Text = cApp.Lang.GetText("frmSetup_tab_stanice");
            tabKultura.Text = cApp.Lang.GetText("frmSetup_tab_kultura");
            tabZalohy.Text = cApp.Lang.GetText("frmSetup_tab_zalohy");
            tabSms.Text = cApp.Lang.GetText("frmSetup_tab_sms");
            tabVzhled.Text = cApp.Lang.GetText("frmSetup_tab_vzhled");
            btnUlozit.Text = cApp.Lang.GetText("frmSetup_btnUlozit");
            btnStorno.Text = cApp.Lang.GetText("Cancel_Form");

            grpObecne.Text = cApp.Lang.GetText("frmSetup_grpObecne");
            labDnyDopredu.Text = cApp.Lang.GetText("frmSetup_labDnyDopredu");
            labDnyZpet.Text = cApp.Lang.GetText("frmSetup_labDnyZpet");
            chcStahovatKina.Text = cApp.Lang.GetText("frmSetup_chcStahovatKina");
            chcStahovatDivadla.Text = cApp.Lang.GetText("frmSetup_chcStahovatDivadla");
            chcStahovatObrazky.Text = cApp.Lang.GetText("frmSetup_chcStahovatObrazky");
            chcShowView.Text = cApp.Lang.GetText("frmSetup_chcShowView");
            chcHodnoceni.Text = cApp.Lang.GetText("frmSetup_chcHodnoceni");
            chcStrankovani.Text = cApp.Lang.GetText("frmSetup_chcStrankovani");
            labTvNaStrance.Text = cApp.Lang.GetText("frmSetup_labTvNaStrance");
            chcOtevritOkno.Text = cApp.Lang.GetText("frmSetup_chcOtevritOkno");
            chcXmltv.Text = cApp.Lang.GetText("frmSetup_chcXmltv");
            labXmltvPort.Text = cApp.Lang.GetText("frmSetup_labXmltvPort");
            chcAutoUpdate.Text = cApp.Lang.GetText("frmSetup_chcAutoUpdate");
            labKlikPozor.Text = cApp.Lang.GetText("frmSetup_labKlikPozor");
            // Items are added here rather than in PanelLoad, so repeated visits do not duplicate
            // them; item 0 matches ConfKlikWebPozor 0.
            cmbKlikPozor.Items.Add(cApp.Lang.GetText("frmSetup_klik_0"));
            cmbKlikPozor.Items.Add(cApp.Lang.GetText("frmSetup_klik_1"));
            labMinutPredem.Text = cApp.Lang.GetText("frmSetup_labMinutPredem");
            labJazyk.Text = cApp.Lang.GetText("frmSetup_labJazyk");
            labJazykRestart.Text = cApp.Lang.GetText("frmSetup_jazyk_restart");

            grpUcet.Text = cApp.Lang.GetText("frmSetup_grpUcet");
            labUzivatel.Text = cApp.Lang.GetText("frmSetup_labUzivatel");
            labPosledni.Text = cApp.Lang.GetText("frmSetup_labPosledni");
            labJmeno.Text = cApp.Lang.GetText("frmLogin_labUsername");
            labHeslo.Text = cApp.Lang.GetText("frmSetup_labHeslo");
            btnUlozitUcet.Text = cApp.Lang.GetText("frmSetup_btnUlozitUcet");
            grpProxy.Text = cApp.Lang.GetText("frmSetup_grpProxy");
            chcProxy.Text = cApp.Lang.GetText("frmSetup_chcProxy");
            labProxyServer.Text = cApp.Lang.GetText("frmSetup_labProxyServer");
            labProxyPort.Text = cApp.Lang.GetText("frmSetup_labProxyPort");
            labProxyUser.Text = cApp.Lang.GetText("frmSetup_labProxyUser");
            labProxyHeslo.Text = cApp.Lang.GetText("frmSetup_labProxyHeslo");

            grpStanice.Text = cApp.Lang.GetText("frmSetup_grpStanice");
            btnStaniceVychozi.Text = cApp.Lang.GetText("frmSetup_btnStaniceVychozi");
            btnSmazatTv.Text = cApp.Lang.GetText("frmSetup_btnSmazatTv");
            grpKultura.Text = cApp.Lang.GetText("frmSetup_grpKultura");
            btnSmazatKina.Text = cApp.Lang.GetText("frmSetup_btnSmazatKina");
            btnExport.Text = cApp.Lang.GetText("frmSetup_btnExport");
            btnImport.Text = cApp.Lang.GetText("frmSetup_btnImport");

            labSmsEmail.Text = cApp.Lang.GetText("frmSetup_labSmsEmail");
            labSmsOdesilatel.Text = cApp.Lang.GetText("frmSetup_labSmsOdesilatel");
            grpSms.Text = cApp.Lang.GetText("frmSetup_grpSms");
            btnSmsKredit.Text = cApp.Lang.GetText("frmSetup_btnSmsKredit");
            btnSmsSmazat.Text = cApp.Lang.GetText("frmSetup_btnSmsSmazat");
            grpBarvy.Text = cApp.Lang.GetText("frmSetup_grpBarvy");
        }

        /// <summary>
        /// Fills every control from the stored settings, the station list and the venue list.
        /// </summary>
        public void PanelLoad()
        {
            // Clears any earlier "saved" or error message.
            labStav.Text = "";

            // Out-of-range values are read as 14 and 5, as cApp.LoadSetup reads them.
            int dny = Function.StringToInt(cApp.Data.ConfigGet("datum_dopredu", "14"));
            // NumericUpDown throws on a Value outside its Minimum..Maximum, so the stored value is
            // checked first. A stored "20" or "-1" shows as 14, and "7" stays 7.
            numDnyDopredu.Value = dny > 14 || dny < 0 ? 14 : dny;
            dny = Function.StringToInt(cApp.Data.ConfigGet("datum_zpet", "2"));
            numDnyZpet.Value = dny > 5 || dny < 0 ? 5 : dny;
            // ValueChanged fires only when the value actually changes, so the day-word labels are
            // set explicitly in case the stored value equals the current one.
            numDnyDopredu_ValueChanged(null, EventArgs.Empty);
            numDnyZpet_ValueChanged(null, EventArgs.Empty);
            chcStahovatKina.Checked = cApp.ConfStahovatKina;
            chcStahovatDivadla.Checked = cApp.ConfStahovatDivadla;
            chcStahovatObrazky.Checked = cApp.Data.ConfigGet("stahovat_obrazky", "1") == "1";
            chcShowView.Checked = cApp.Data.ConfigGet("showview", "1") == "1";
            chcHodnoceni.Checked = cApp.Data.ConfigGet("hodnoceniview", "1") == "1";
            chcStrankovani.Checked = cApp.ConfStrankovaniTV;
            numTvNaStrance.Value = int.Parse(cApp.Data.ConfigGet("tv_on_page", "4"));
            chcOtevritOkno.Checked = cApp.Data.ConfigGet("otevrit_okno_pri_startu", "0") == "1";
            chcXmltv.Checked = cApp.Data.ConfigGet("xmltv_server", "0") == "1";
            txtXmltvPort.Text = cApp.Data.ConfigGet("xmltv_server_port", "6060");
            chcAutoUpdate.Checked = cApp.ConfAutoUpdateCheck;
            // Any stored value other than 0 selects item 1; a stored 2, for example, is written
            // back as 1 by the next Uloz.
            cmbKlikPozor.SelectedIndex = cApp.ConfKlikWebPozor == 0 ? 0 : 1;
            numMinutPredem.Value = Function.StringToInt(cApp.Data.ConfigGet("pravidelne_minut_predem", "10"));
            // Cleared so each visit lists the language files afresh without duplicates.
            cmbJazyk.Items.Clear();
            cmbJazyk.Items.AddRange(LanguageResource.GetLanguageStrings(cApp.PathLanguageDir));
            // If the stored file is not among the listed items, nothing is selected, and Uloz then
            // leaves lang_file unchanged.
            cmbJazyk.SelectedItem = cApp.Data.ConfigGet("lang_file", "czech.xml");

            labPrihlasenyUzivatel.Text = cApp.Username;
            labPosledniAktualizace.Text = cApp.ConfLastAuth == DateTime.MinValue ? "" : cApp.ConfLastAuth.ToString();
            txtUzivatel.Text = cApp.Data.ConfigGet("username");
            // Read back as stored with no decoding, matching btnUlozitUcet_Click, which writes it
            // as typed; the proxy password instead round-trips through EncodeText and DecodeText.
            txtHeslo.Text = cApp.Data.ConfigGet("password");
            chcProxy.Checked = cApp.Data.ConfigGet("proxy_is") == "1";
            txtProxyServer.Text = cApp.Data.ConfigGet("proxy_server");
            txtProxyPort.Text = cApp.Data.ConfigGet("proxy_port");
            txtProxyUser.Text = cApp.Data.ConfigGet("proxy_username");
            txtProxyHeslo.Text = Function.DecodeText(cApp.Data.ConfigGet("proxy_pasword"));

            // Stations and venues are reloaded on each visit, so any reordering or unticking not
            // yet saved is dropped; this is how Storno discards them.
            cApp.ReloadStaniceTV();
            staniceList.LoadData();
            NactiKulturu();

            txtSmsEmail.Text = cApp.Data.ConfigGet("SMS_email");
            txtSmsOdesilatel.Text = cApp.Data.ConfigGet("SMS_odesilatel");
            // The grid binds to the table named SMSLog inside the returned data source.
            gridSms.DataSource = cApp.Data.LoadSMSLog();
            gridSms.DataMember = "SMSLog";
            labSmsKredit.Text = "";

            // Rows are rebuilt on each visit so the grid holds exactly one row per key.
            gridCss.Rows.Clear();
            for (int i = 0; i < cssKlice.Length; i++)
            {
                // A key missing from the config shows its default; css_sirka_hodiny, for example,
                // shows "35".
                int radek = gridCss.Rows.Add(cApp.Lang.GetText("frmSetup_" + cssKlice[i]), cApp.Data.ConfigGet(cssKlice[i], cssVychozi[i]));
                gridCss.Rows[radek].Tag = cssKlice[i];
            }
        }

        /// <summary>
        /// Reloads the venues and rebuilds lstKultura from a fresh copy, so unsaved order and check
        /// changes on that page are lost.
        /// </summary>
        private void NactiKulturu()
        {
            cApp.ReloadKulturniZarizeni();
            // A copy, so moving entries here does not reorder the program's list before saving.
            kultura = new List<cKulturniZarizeni>(cApp.KulturniZarizeni);
            lstKultura.Items.Clear();
            foreach (cKulturniZarizeni kz in kultura)
            {
                // The item text is name, town and record count, for example "Name, Town (12)", and
                // the check comes from Display.
                lstKultura.Items.Add(kz.Nazev + ", " + kz.Obec + " (" + kz.PocetZaznamu + ")", kz.Display);
            }
        }

        /// <summary>
        /// Accepts only whole numbers from 1 to 65535. "6060" passes, while "0", "65536", "" and
        /// "80a" fail.
        /// </summary>
        private static bool JePlatnyPort(string port)
        {
            int cislo;
            return int.TryParse(port, out cislo) && cislo > 0 && cislo < 65536;
        }

        /// <summary>
        /// Stores every page. A port that is not a number 1..65535 (XMLTV, or proxy when it is
        /// on) stops the whole save, because the program converts it with StringToInt (0).
        /// </summary>
        private void Uloz()
        {
            // The XMLTV port is checked even when the XMLTV server is off; the proxy port is
            // checked only when the proxy is ticked. Failing returns before any value is written.
            if (!JePlatnyPort(txtXmltvPort.Text) || (chcProxy.Checked && !JePlatnyPort(txtProxyPort.Text)))
            {
                labStav.Text = cApp.Lang.GetText("frmSetup_chybny_port");
                return;
            }

            // obecne; cApp keeps some of them from the start, they are set here as well
            cApp.Data.ConfigSet("datum_dopredu", numDnyDopredu.Value.ToString());
            cApp.Data.ConfigSet("datum_zpet", numDnyZpet.Value.ToString());
            // The day counts are written both to the config and to cApp's running fields, so the
            // new range takes effect without a restart.
            cApp.dnyDopredu = (int)numDnyDopredu.Value;
            cApp.dnyZpet = (int)numDnyZpet.Value;
            // Downloading cinemas has two in-memory flags, and both are set; theatres have only
            // ConfStahovatDivadla.
            cApp.ConfStahovatKina = chcStahovatKina.Checked;
            cApp.StahovatKina = chcStahovatKina.Checked;
            cApp.ConfStahovatDivadla = chcStahovatDivadla.Checked;
            cApp.Data.ConfigSet("stahovat_obrazky", chcStahovatObrazky.Checked ? "1" : "0");
            cApp.StahovatObrazky = chcStahovatObrazky.Checked;
            cApp.Data.ConfigSet("showview", chcShowView.Checked ? "1" : "0");
            cApp.ShowView = chcShowView.Checked;
            cApp.Data.ConfigSet("hodnoceniview", chcHodnoceni.Checked ? "1" : "0");
            cApp.Hodnoceni = chcHodnoceni.Checked;
            cApp.ConfStrankovaniTV = chcStrankovani.Checked;
            cApp.Data.ConfigSet("tv_on_page", numTvNaStrance.Value.ToString());
            cApp.Data.ConfigSet("otevrit_okno_pri_startu", chcOtevritOkno.Checked ? "1" : "0");
            cApp.Data.ConfigSet("xmltv_server", chcXmltv.Checked ? "1" : "0");
            cApp.Data.ConfigSet("xmltv_server_port", txtXmltvPort.Text);
            cApp.ConfAutoUpdateCheck = chcAutoUpdate.Checked;
            // This is 0 or 1, because the combo holds two items in the DropDownList style.
            cApp.ConfKlikWebPozor = cmbKlikPozor.SelectedIndex;
            cApp.Data.ConfigSet("pravidelne_minut_predem", numMinutPredem.Value.ToString());
            if (cmbJazyk.SelectedItem != null)
            {
                cApp.Data.ConfigSet("lang_file", cmbJazyk.SelectedItem.ToString());
            }
            cApp.Data.ConfigSet("SMS_email", txtSmsEmail.Text);
            cApp.Data.ConfigSet("SMS_odesilatel", txtSmsOdesilatel.Text);

            // proxy, used by the next download
            cApp.Data.ConfigSet("proxy_is", chcProxy.Checked ? "1" : "0");
            cApp.Data.ConfigSet("proxy_server", txtProxyServer.Text);
            cApp.Data.ConfigSet("proxy_port", txtProxyPort.Text);
            cApp.Data.ConfigSet("proxy_username", txtProxyUser.Text);
            try
            {
                // The encryption key of Function.EncodeText is not part of this source: without
                // it the password cannot be encrypted, and the stored one stays as it was.
                cApp.Data.ConfigSet("proxy_pasword", Function.EncodeText(txtProxyHeslo.Text));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("proxy_pasword"));
            }
            // The running proxy receives the password in plain text, while the config gets the
            // encoded form above.
            cApp.Proxy.isProxy = chcProxy.Checked;
            cApp.Proxy.ProxyServerName = txtProxyServer.Text;
            cApp.Proxy.ProxyPort = txtProxyPort.Text;
            cApp.Proxy.ProxyUsername = txtProxyUser.Text;
            cApp.Proxy.ProxyPassword = txtProxyHeslo.Text;

            // stanice, kina a divadla
            cApp.Data.UpdateStaniceTVOrderAndChanel(staniceList.GetSeznamStanic());
            // Display is taken from the check mark at the same index, which relies on
            // PresunKulturu keeping lstKultura and kultura in step.
            for (int i = 0; i < kultura.Count; i++)
            {
                kultura[i].Display = lstKultura.GetItemChecked(i);
            }
            cApp.Data.UpdateKulturaOrder(kultura);

            // vzhled
            foreach (DataGridViewRow row in gridCss.Rows)
            {
                // Convert.ToString turns an empty cell (null) into "", so an emptied value is
                // stored as an empty string.
                cApp.Data.ConfigSet((string)row.Tag, Convert.ToString(row.Cells[1].Value));
            }
            // The TV style file is generated only after every css key has been written in the loop
            // above.
            new cNastaveniStyluTVprogramu().GenerujSoubor();

            // The lists are reloaded from what was just saved before the main window is told to
            // rebuild its views.
            cApp.ReloadStaniceTV();
            cApp.ReloadKulturniZarizeni();
            // Clearing StaniceTV and setting both flags makes the TV and cinema views rebuild the
            // next time they are activated, not immediately.
            cApp.refFrmMain.StaniceTV = null;
            cApp.refFrmMain.NastavStrankovani();
            cApp.refFrmMain.RefreshTVOnActiv = true;
            cApp.refFrmMain.RefreshKulturaOnActiv = true;

            labStav.Text = cApp.Lang.GetText("frmSetup_ulozeno");
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            Uloz();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Reloads the controls from stored values. Anything already saved, such as the account
            // stored by btnUlozitUcet_Click, stays saved.
            PanelLoad();
        }

        private void numDnyDopredu_ValueChanged(object sender, EventArgs e)
        {
            labDnyDopreduDni.Text = Function.SklonujPodleCosla((int)numDnyDopredu.Value);
        }

        private void numDnyZpet_ValueChanged(object sender, EventArgs e)
        {
            labDnyZpetDni.Text = Function.SklonujPodleCosla((int)numDnyZpet.Value);
        }

        private void btnUlozitUcet_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected, but the untrimmed text is what gets stored.
            if ((txtUzivatel.Text.Trim() == "") || (txtHeslo.Text.Trim() == ""))
            {
                labStav.Text = cApp.Lang.GetText("frmLogin_username_must_by");
                return;
            }

            // Used by the next sign-in.
            cApp.Data.ConfigSet("username", txtUzivatel.Text);
            // The account is written immediately and independently of Uloz, and cApp's Username
            // and Password change for the running program too.
            cApp.Data.ConfigSet("password", txtHeslo.Text);
            cApp.Username = txtUzivatel.Text;
            cApp.Password = txtHeslo.Text;
            labPrihlasenyUzivatel.Text = cApp.Username;
            labStav.Text = cApp.Lang.GetText("frmSetup_ulozeno");
        }

        private void btnStaniceVychozi_Click(object sender, EventArgs e)
        {
            // Only reorders the control; Uloz writes whatever order staniceList reports when it
            // runs.
            staniceList.OrderDefault();
        }

        private void btnSmazatTv_Click(object sender, EventArgs e)
        {
            // The deletion happens at once, not on Uloz, and the flag makes the TV view reload
            // when it is next activated.
            cApp.Data.DeleteTvProgram();
            cApp.refFrmMain.RefreshTVOnActiv = true;
        }

        private void btnKulturaNahoru_Click(object sender, EventArgs e)
        {
            PresunKulturu(-1);
        }

        private void btnKulturaDolu_Click(object sender, EventArgs e)
        {
            PresunKulturu(1);
        }

        /// <summary>
        /// Moves the selected venue one place up (-1) or down (+1) in the list and in kultura.
        /// </summary>
        private void PresunKulturu(int smer)
        {
            // SelectedIndex is -1 when nothing is selected, which the guard below treats as no
            // move.
            int index = lstKultura.SelectedIndex;
            // A move that would leave the list does nothing. With 3 items, index 2 and +1 gives 3,
            // which is not less than 3, so the method returns; index 1 and -1 moves the item to 0.
            if (index < 0 || index + smer < 0 || index + smer >= lstKultura.Items.Count) return;

            object polozka = lstKultura.Items[index];
            // The check state is read before removal, because RemoveAt drops it and Insert adds
            // the item unchecked.
            bool zobrazit = lstKultura.GetItemChecked(index);
            cKulturniZarizeni kz = kultura[index];
            lstKultura.Items.RemoveAt(index);
            kultura.RemoveAt(index);
            lstKultura.Items.Insert(index + smer, polozka);
            lstKultura.SetItemChecked(index + smer, zobrazit);
            kultura.Insert(index + smer, kz);
            // The selection follows the moved item, so repeated clicks keep moving the same venue.
            lstKultura.SelectedIndex = index + smer;
        }

        private void btnSmazatKina_Click(object sender, EventArgs e)
        {
            // Cinemas are cleared at once. NactiKulturu then rebuilds the list, refreshing record
            // counts and discarding unsaved changes on that page.
            cApp.Data.ClearKina();
            cApp.refFrmMain.RefreshKulturaOnActiv = true;
            NactiKulturu();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "XML|*.xml";
            // Proposed file name; SaveFileDialog may still ask before an existing file is
            // overwritten.
            dlg.FileName = "365dni.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the exported configuration is written; no control values are read, so
                // unsaved edits are not included.
                cApp.Data.ExportConfiguration().Save(dlg.FileName);
            }
        }

        /// <summary>
        /// After the import (which asks about the reminders itself) the panel is reloaded from the
        /// restored settings and saved, so they also take effect in the running program.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XML|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                XmlDataDocument xml = new XmlDataDocument();
                try
                {
                    xml.Load(dlg.FileName);
                }
                catch (Exception ex)
                {
                    // A file that is not XML is reported as ImportConfiguration reports a failed restore.
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                    MessageBox.Show(cApp.Lang.GetText("config_restore_err"));
                    return;
                }
                // A file that parses as XML but is not a backup is handed on to
                // ImportConfiguration as is.
                cApp.Data.ImportConfiguration(xml, true);
                // PanelLoad must come before Uloz, because Uloz reads the controls and would
                // otherwise write the old values back over the imported ones. If an imported port
                // fails JePlatnyPort, Uloz stops with its message and the running program keeps
                // its old in-memory values.
                PanelLoad();
                Uloz();
            }
        }

        private void btnSmsKredit_Click(object sender, EventArgs e)
        {
            SMSsender sms = new SMSsender();
            // The credit is queried with the program's signed-in account, not with the text in the
            // account fields.
            sms.Username = cApp.Username;
            sms.Password = cApp.Password;
            try
            {
                SMSsender.ReturnStatus ret = sms.CheckCredit();
                // A status other than OK is shown by its enum name, and any exception is shown by
                // its message instead of propagating.
                labSmsKredit.Text = ret == SMSsender.ReturnStatus.OK ? sms.LastCreditString : ret.ToString();
            }
            catch (Exception ex)
            {
                labSmsKredit.Text = ex.Message;
            }
        }

        private void btnSmsSmazat_Click(object sender, EventArgs e)
        {
            cApp.Data.SMSLogDelete();
            // The grid is rebound so it shows the now-empty log.
            gridSms.DataSource = cApp.Data.LoadSMSLog();
            gridSms.DataMember = "SMSLog";
        }

        private void gridCss_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Colours can be picked; sizes are typed.
            if (e.RowIndex < 0 || !((string)gridCss.Rows[e.RowIndex].Tag).Contains("color")) return;

            // Only rows whose key contains "color" reach this point; the three size and width rows
            // are edited by typing.
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The value is stored as an HTML colour string, the form the css keys hold.
                gridCss.Rows[e.RowIndex].Cells[1].Value = ColorTranslator.ToHtml(dlg.Color);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the controls inside panelModule, which the base constructor has already
        /// created, rather than on the form itself. It also sets the day maxima 14 and 5, the
        /// minimum of 1 and the initial 4 for TV per page, and the 10000 limit for minutes in
        /// advance that PanelLoad values must fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSetup = new TabControl();
            this.tabObecne = new TabPage();
            this.tabUcet = new TabPage();
            this.tabStanice = new TabPage();
            this.tabKultura = new TabPage();
            this.tabZalohy = new TabPage();
            this.tabSms = new TabPage();
            this.tabVzhled = new TabPage();
            this.btnUlozit = new Button();
            this.btnStorno = new Button();
            this.labStav = new Label();
            this.grpObecne = new GroupBox();
            this.labDnyDopredu = new Label();
            this.numDnyDopredu = new NumericUpDown();
            this.labDnyDopreduDni = new Label();
            this.labDnyZpet = new Label();
            this.numDnyZpet = new NumericUpDown();
            this.labDnyZpetDni = new Label();
            this.chcStahovatKina = new CheckBox();
            this.chcStahovatDivadla = new CheckBox();
            this.chcStahovatObrazky = new CheckBox();
            this.chcShowView = new CheckBox();
            this.chcHodnoceni = new CheckBox();
            this.chcStrankovani = new CheckBox();
            this.labTvNaStrance = new Label();
            this.numTvNaStrance = new NumericUpDown();
            this.chcOtevritOkno = new CheckBox();
            this.chcXmltv = new CheckBox();
            this.labXmltvPort = new Label();
            this.txtXmltvPort = new TextBox();
            this.chcAutoUpdate = new CheckBox();
            this.labKlikPozor = new Label();
            this.cmbKlikPozor = new ComboBox();
            this.labMinutPredem = new Label();
            this.numMinutPredem = new NumericUpDown();
            this.labJazyk = new Label();
            this.cmbJazyk = new ComboBox();
            this.labJazykRestart = new Label();
            this.grpUcet = new GroupBox();
            this.labUzivatel = new Label();
            this.labPrihlasenyUzivatel = new Label();
            this.labPosledni = new Label();
            this.labPosledniAktualizace = new Label();
            this.labJmeno = new Label();
            this.txtUzivatel = new TextBox();
            this.labHeslo = new Label();
            this.txtHeslo = new TextBox();
            this.btnUlozitUcet = new Button();
            this.grpProxy = new GroupBox();
            this.chcProxy = new CheckBox();
            this.labProxyServer = new Label();
            this.txtProxyServer = new TextBox();
            this.labProxyPort = new Label();
            this.txtProxyPort = new TextBox();
            this.labProxyUser = new Label();
            this.txtProxyUser = new TextBox();
            this.labProxyHeslo = new Label();
            this.txtProxyHeslo = new TextBox();
            this.grpStanice = new GroupBox();
            this.staniceList = new cStaniceList();
            this.btnStaniceVychozi = new Button();
            this.btnSmazatTv = new Button();
            this.grpKultura = new GroupBox();
            this.lstKultura = new CheckedListBox();
            this.btnKulturaNahoru = new Button();
            this.btnKulturaDolu = new Button();
            this.btnSmazatKina = new Button();
            this.btnExport = new Button();
            this.btnImport = new Button();
            this.labSmsEmail = new Label();
            this.txtSmsEmail = new TextBox();
            this.labSmsOdesilatel = new Label();
            this.txtSmsOdesilatel = new TextBox();
            this.grpSms = new GroupBox();
            this.gridSms = new DataGridView();
            this.btnSmsKredit = new Button();
            this.labSmsKredit = new Label();
            this.btnSmsSmazat = new Button();
            this.grpBarvy = new GroupBox();
            this.gridCss = new DataGridView();
            this.colNazev = new DataGridViewTextBoxColumn();
            this.colHodnota = new DataGridViewTextBoxColumn();
            this.panelModule.SuspendLayout();
            this.tabSetup.SuspendLayout();
            this.tabObecne.SuspendLayout();
            this.tabUcet.SuspendLayout();
            this.tabStanice.SuspendLayout();
            this.tabKultura.SuspendLayout();
            this.tabZalohy.SuspendLayout();
            this.tabSms.SuspendLayout();
            this.tabVzhled.SuspendLayout();
            this.grpObecne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDnyDopredu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnyZpet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTvNaStrance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutPredem)).BeginInit();
            this.grpUcet.SuspendLayout();
            this.grpProxy.SuspendLayout();
            this.grpStanice.SuspendLayout();
            this.grpKultura.SuspendLayout();
            this.grpSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSms)).BeginInit();
            this.grpBarvy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCss)).BeginInit();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.tabSetup);
            this.panelModule.Controls.Add(this.btnUlozit);
            this.panelModule.Controls.Add(this.btnStorno);
            this.panelModule.Controls.Add(this.labStav);
            this.panelModule.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.panelModule.Size = new Size(1130, 531);
            // 
            // tabSetup
            // 
            this.tabSetup.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabSetup.Controls.Add(this.tabObecne);
            this.tabSetup.Controls.Add(this.tabUcet);
            this.tabSetup.Controls.Add(this.tabStanice);
            this.tabSetup.Controls.Add(this.tabKultura);
            this.tabSetup.Controls.Add(this.tabZalohy);
            this.tabSetup.Controls.Add(this.tabSms);
            this.tabSetup.Controls.Add(this.tabVzhled);
            this.tabSetup.Location = new Point(3, 3);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.SelectedIndex = 0;
            this.tabSetup.Size = new Size(1124, 490);
            this.tabSetup.TabIndex = 0;
            // 
            // tabObecne
            // 
            this.tabObecne.Controls.Add(this.grpObecne);
            this.tabObecne.Name = "tabObecne";
            this.tabObecne.Padding = new Padding(3);
            this.tabObecne.TabIndex = 0;
            this.tabObecne.UseVisualStyleBackColor = true;
            // 
            // tabUcet
            // 
            this.tabUcet.Controls.Add(this.grpUcet);
            this.tabUcet.Controls.Add(this.grpProxy);
            this.tabUcet.Name = "tabUcet";
            this.tabUcet.Padding = new Padding(3);
            this.tabUcet.TabIndex = 1;
            this.tabUcet.UseVisualStyleBackColor = true;
            // 
            // tabStanice
            // 
            this.tabStanice.Controls.Add(this.grpStanice);
            this.tabStanice.Name = "tabStanice";
            this.tabStanice.Padding = new Padding(3);
            this.tabStanice.TabIndex = 2;
            this.tabStanice.UseVisualStyleBackColor = true;
            // 
            // tabKultura
            // 
            this.tabKultura.Controls.Add(this.grpKultura);
            this.tabKultura.Name = "tabKultura";
            this.tabKultura.Padding = new Padding(3);
            this.tabKultura.TabIndex = 3;
            this.tabKultura.UseVisualStyleBackColor = true;
            // 
            // tabZalohy
            // 
            this.tabZalohy.Controls.Add(this.btnExport);
            this.tabZalohy.Controls.Add(this.btnImport);
            this.tabZalohy.Name = "tabZalohy";
            this.tabZalohy.Padding = new Padding(3);
            this.tabZalohy.TabIndex = 4;
            this.tabZalohy.UseVisualStyleBackColor = true;
            // 
            // tabSms
            // 
            this.tabSms.Controls.Add(this.labSmsEmail);
            this.tabSms.Controls.Add(this.txtSmsEmail);
            this.tabSms.Controls.Add(this.labSmsOdesilatel);
            this.tabSms.Controls.Add(this.txtSmsOdesilatel);
            this.tabSms.Controls.Add(this.grpSms);
            this.tabSms.Name = "tabSms";
            this.tabSms.Padding = new Padding(3);
            this.tabSms.TabIndex = 5;
            this.tabSms.UseVisualStyleBackColor = true;
            // 
            // tabVzhled
            // 
            this.tabVzhled.Controls.Add(this.grpBarvy);
            this.tabVzhled.Name = "tabVzhled";
            this.tabVzhled.Padding = new Padding(3);
            this.tabVzhled.TabIndex = 6;
            this.tabVzhled.UseVisualStyleBackColor = true;
            // 
            // btnUlozit
            // 
            this.btnUlozit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUlozit.Location = new Point(3, 500);
            this.btnUlozit.Name = "btnUlozit";
            this.btnUlozit.Size = new Size(120, 25);
            this.btnUlozit.TabIndex = 1;
            this.btnUlozit.UseVisualStyleBackColor = true;
            this.btnUlozit.Click += new EventHandler(this.btnUlozit_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnStorno.Location = new Point(130, 500);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(100, 25);
            this.btnStorno.TabIndex = 2;
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new EventHandler(this.btnStorno_Click);
            // 
            // labStav
            // 
            this.labStav.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labStav.Location = new Point(240, 505);
            this.labStav.Name = "labStav";
            this.labStav.Size = new Size(600, 16);
            // 
            // grpObecne
            // 
            this.grpObecne.Controls.Add(this.labDnyDopredu);
            this.grpObecne.Controls.Add(this.numDnyDopredu);
            this.grpObecne.Controls.Add(this.labDnyDopreduDni);
            this.grpObecne.Controls.Add(this.labDnyZpet);
            this.grpObecne.Controls.Add(this.numDnyZpet);
            this.grpObecne.Controls.Add(this.labDnyZpetDni);
            this.grpObecne.Controls.Add(this.chcStahovatKina);
            this.grpObecne.Controls.Add(this.chcStahovatDivadla);
            this.grpObecne.Controls.Add(this.chcStahovatObrazky);
            this.grpObecne.Controls.Add(this.chcShowView);
            this.grpObecne.Controls.Add(this.chcHodnoceni);
            this.grpObecne.Controls.Add(this.chcStrankovani);
            this.grpObecne.Controls.Add(this.labTvNaStrance);
            this.grpObecne.Controls.Add(this.numTvNaStrance);
            this.grpObecne.Controls.Add(this.chcOtevritOkno);
            this.grpObecne.Controls.Add(this.chcXmltv);
            this.grpObecne.Controls.Add(this.labXmltvPort);
            this.grpObecne.Controls.Add(this.txtXmltvPort);
            this.grpObecne.Controls.Add(this.chcAutoUpdate);
            this.grpObecne.Controls.Add(this.labKlikPozor);
            this.grpObecne.Controls.Add(this.cmbKlikPozor);
            this.grpObecne.Controls.Add(this.labMinutPredem);
            this.grpObecne.Controls.Add(this.numMinutPredem);
            this.grpObecne.Controls.Add(this.labJazyk);
            this.grpObecne.Controls.Add(this.cmbJazyk);
            this.grpObecne.Controls.Add(this.labJazykRestart);
            this.grpObecne.Location = new Point(8, 6);
            this.grpObecne.Name = "grpObecne";
            this.grpObecne.Size = new Size(560, 450);
            this.grpObecne.TabIndex = 0;
            this.grpObecne.TabStop = false;
            // 
            // labDnyDopredu
            // 
            this.labDnyDopredu.Location = new Point(12, 26);
            this.labDnyDopredu.Name = "labDnyDopredu";
            this.labDnyDopredu.Size = new Size(200, 16);
            // 
            // numDnyDopredu
            // 
            this.numDnyDopredu.Location = new Point(220, 22);
            this.numDnyDopredu.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numDnyDopredu.Name = "numDnyDopredu";
            this.numDnyDopredu.Size = new Size(50, 20);
            this.numDnyDopredu.TabIndex = 0;
            this.numDnyDopredu.ValueChanged += new EventHandler(this.numDnyDopredu_ValueChanged);
            // 
            // labDnyDopreduDni
            // 
            this.labDnyDopreduDni.Location = new Point(276, 26);
            this.labDnyDopreduDni.Name = "labDnyDopreduDni";
            this.labDnyDopreduDni.Size = new Size(60, 16);
            // 
            // labDnyZpet
            // 
            this.labDnyZpet.Location = new Point(12, 52);
            this.labDnyZpet.Name = "labDnyZpet";
            this.labDnyZpet.Size = new Size(200, 16);
            // 
            // numDnyZpet
            // 
            this.numDnyZpet.Location = new Point(220, 48);
            this.numDnyZpet.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numDnyZpet.Name = "numDnyZpet";
            this.numDnyZpet.Size = new Size(50, 20);
            this.numDnyZpet.TabIndex = 1;
            this.numDnyZpet.ValueChanged += new EventHandler(this.numDnyZpet_ValueChanged);
            // 
            // labDnyZpetDni
            // 
            this.labDnyZpetDni.Location = new Point(276, 52);
            this.labDnyZpetDni.Name = "labDnyZpetDni";
            this.labDnyZpetDni.Size = new Size(60, 16);
            // 
            // chcStahovatKina
            // 
            this.chcStahovatKina.Location = new Point(12, 78);
            this.chcStahovatKina.Name = "chcStahovatKina";
            this.chcStahovatKina.Size = new Size(530, 20);
            this.chcStahovatKina.TabIndex = 2;
            this.chcStahovatKina.UseVisualStyleBackColor = true;
            // 
            // chcStahovatDivadla
            // 
            this.chcStahovatDivadla.Location = new Point(12, 100);
            this.chcStahovatDivadla.Name = "chcStahovatDivadla";
            this.chcStahovatDivadla.Size = new Size(530, 20);
            this.chcStahovatDivadla.TabIndex = 3;
            this.chcStahovatDivadla.UseVisualStyleBackColor = true;
            // 
            // chcStahovatObrazky
            // 
            this.chcStahovatObrazky.Location = new Point(12, 122);
            this.chcStahovatObrazky.Name = "chcStahovatObrazky";
            this.chcStahovatObrazky.Size = new Size(530, 20);
            this.chcStahovatObrazky.TabIndex = 4;
            this.chcStahovatObrazky.UseVisualStyleBackColor = true;
            // 
            // chcShowView
            // 
            this.chcShowView.Location = new Point(12, 144);
            this.chcShowView.Name = "chcShowView";
            this.chcShowView.Size = new Size(530, 20);
            this.chcShowView.TabIndex = 5;
            this.chcShowView.UseVisualStyleBackColor = true;
            // 
            // chcHodnoceni
            // 
            this.chcHodnoceni.Location = new Point(12, 166);
            this.chcHodnoceni.Name = "chcHodnoceni";
            this.chcHodnoceni.Size = new Size(530, 20);
            this.chcHodnoceni.TabIndex = 6;
            this.chcHodnoceni.UseVisualStyleBackColor = true;
            // 
            // chcStrankovani
            // 
            this.chcStrankovani.Location = new Point(12, 188);
            this.chcStrankovani.Name = "chcStrankovani";
            this.chcStrankovani.Size = new Size(530, 20);
            this.chcStrankovani.TabIndex = 7;
            this.chcStrankovani.UseVisualStyleBackColor = true;
            // 
            // labTvNaStrance
            // 
            this.labTvNaStrance.Location = new Point(30, 214);
            this.labTvNaStrance.Name = "labTvNaStrance";
            this.labTvNaStrance.Size = new Size(182, 16);
            // 
            // numTvNaStrance
            // 
            this.numTvNaStrance.Location = new Point(220, 210);
            this.numTvNaStrance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTvNaStrance.Name = "numTvNaStrance";
            this.numTvNaStrance.Size = new Size(50, 20);
            this.numTvNaStrance.TabIndex = 8;
            this.numTvNaStrance.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // chcOtevritOkno
            // 
            this.chcOtevritOkno.Location = new Point(12, 238);
            this.chcOtevritOkno.Name = "chcOtevritOkno";
            this.chcOtevritOkno.Size = new Size(530, 20);
            this.chcOtevritOkno.TabIndex = 9;
            this.chcOtevritOkno.UseVisualStyleBackColor = true;
            // 
            // chcXmltv
            // 
            this.chcXmltv.Location = new Point(12, 260);
            this.chcXmltv.Name = "chcXmltv";
            this.chcXmltv.Size = new Size(530, 20);
            this.chcXmltv.TabIndex = 10;
            this.chcXmltv.UseVisualStyleBackColor = true;
            // 
            // labXmltvPort
            // 
            this.labXmltvPort.Location = new Point(30, 286);
            this.labXmltvPort.Name = "labXmltvPort";
            this.labXmltvPort.Size = new Size(182, 16);
            // 
            // txtXmltvPort
            // 
            this.txtXmltvPort.Location = new Point(220, 282);
            this.txtXmltvPort.Name = "txtXmltvPort";
            this.txtXmltvPort.Size = new Size(60, 20);
            this.txtXmltvPort.TabIndex = 11;
            // 
            // chcAutoUpdate
            // 
            this.chcAutoUpdate.Location = new Point(12, 310);
            this.chcAutoUpdate.Name = "chcAutoUpdate";
            this.chcAutoUpdate.Size = new Size(530, 20);
            this.chcAutoUpdate.TabIndex = 12;
            this.chcAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // labKlikPozor
            // 
            this.labKlikPozor.Location = new Point(12, 338);
            this.labKlikPozor.Name = "labKlikPozor";
            this.labKlikPozor.Size = new Size(250, 16);
            // 
            // cmbKlikPozor
            // 
            this.cmbKlikPozor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKlikPozor.Location = new Point(270, 334);
            this.cmbKlikPozor.Name = "cmbKlikPozor";
            this.cmbKlikPozor.Size = new Size(270, 21);
            this.cmbKlikPozor.TabIndex = 13;
            // 
            // labMinutPredem
            // 
            this.labMinutPredem.Location = new Point(12, 366);
            this.labMinutPredem.Name = "labMinutPredem";
            this.labMinutPredem.Size = new Size(250, 16);
            // 
            // numMinutPredem
            // 
            this.numMinutPredem.Location = new Point(270, 362);
            this.numMinutPredem.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numMinutPredem.Name = "numMinutPredem";
            this.numMinutPredem.Size = new Size(60, 20);
            this.numMinutPredem.TabIndex = 14;
            // 
            // labJazyk
            // 
            this.labJazyk.Location = new Point(12, 396);
            this.labJazyk.Name = "labJazyk";
            this.labJazyk.Size = new Size(200, 16);
            // 
            // cmbJazyk
            // 
            this.cmbJazyk.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbJazyk.Location = new Point(220, 392);
            this.cmbJazyk.Name = "cmbJazyk";
            this.cmbJazyk.Size = new Size(160, 21);
            this.cmbJazyk.TabIndex = 15;
            // 
            // labJazykRestart
            // 
            this.labJazykRestart.Location = new Point(12, 420);
            this.labJazykRestart.Name = "labJazykRestart";
            this.labJazykRestart.Size = new Size(530, 16);
            // 
            // grpUcet
            // 
            this.grpUcet.Controls.Add(this.labUzivatel);
            this.grpUcet.Controls.Add(this.labPrihlasenyUzivatel);
            this.grpUcet.Controls.Add(this.labPosledni);
            this.grpUcet.Controls.Add(this.labPosledniAktualizace);
            this.grpUcet.Controls.Add(this.labJmeno);
            this.grpUcet.Controls.Add(this.txtUzivatel);
            this.grpUcet.Controls.Add(this.labHeslo);
            this.grpUcet.Controls.Add(this.txtHeslo);
            this.grpUcet.Controls.Add(this.btnUlozitUcet);
            this.grpUcet.Location = new Point(8, 6);
            this.grpUcet.Name = "grpUcet";
            this.grpUcet.Size = new Size(450, 170);
            this.grpUcet.TabIndex = 0;
            this.grpUcet.TabStop = false;
            // 
            // labUzivatel
            // 
            this.labUzivatel.Location = new Point(12, 26);
            this.labUzivatel.Name = "labUzivatel";
            this.labUzivatel.Size = new Size(150, 16);
            // 
            // labPrihlasenyUzivatel
            // 
            this.labPrihlasenyUzivatel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.labPrihlasenyUzivatel.Location = new Point(170, 26);
            this.labPrihlasenyUzivatel.Name = "labPrihlasenyUzivatel";
            this.labPrihlasenyUzivatel.Size = new Size(260, 16);
            // 
            // labPosledni
            // 
            this.labPosledni.Location = new Point(12, 48);
            this.labPosledni.Name = "labPosledni";
            this.labPosledni.Size = new Size(150, 16);
            // 
            // labPosledniAktualizace
            // 
            this.labPosledniAktualizace.Location = new Point(170, 48);
            this.labPosledniAktualizace.Name = "labPosledniAktualizace";
            this.labPosledniAktualizace.Size = new Size(260, 16);
            // 
            // labJmeno
            // 
            this.labJmeno.Location = new Point(12, 82);
            this.labJmeno.Name = "labJmeno";
            this.labJmeno.Size = new Size(150, 16);
            // 
            // txtUzivatel
            // 
            this.txtUzivatel.Location = new Point(170, 79);
            this.txtUzivatel.Name = "txtUzivatel";
            this.txtUzivatel.Size = new Size(200, 20);
            this.txtUzivatel.TabIndex = 0;
            // 
            // labHeslo
            // 
            this.labHeslo.Location = new Point(12, 108);
            this.labHeslo.Name = "labHeslo";
            this.labHeslo.Size = new Size(150, 16);
            // 
            // txtHeslo
            // 
            this.txtHeslo.Location = new Point(170, 105);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.PasswordChar = '*';
            this.txtHeslo.Size = new Size(200, 20);
            this.txtHeslo.TabIndex = 1;
            // 
            // btnUlozitUcet
            // 
            this.btnUlozitUcet.Location = new Point(170, 133);
            this.btnUlozitUcet.Name = "btnUlozitUcet";
            this.btnUlozitUcet.Size = new Size(200, 25);
            this.btnUlozitUcet.TabIndex = 2;
            this.btnUlozitUcet.UseVisualStyleBackColor = true;
            this.btnUlozitUcet.Click += new EventHandler(this.btnUlozitUcet_Click);
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.chcProxy);
            this.grpProxy.Controls.Add(this.labProxyServer);
            this.grpProxy.Controls.Add(this.txtProxyServer);
            this.grpProxy.Controls.Add(this.labProxyPort);
            this.grpProxy.Controls.Add(this.txtProxyPort);
            this.grpProxy.Controls.Add(this.labProxyUser);
            this.grpProxy.Controls.Add(this.txtProxyUser);
            this.grpProxy.Controls.Add(this.labProxyHeslo);
            this.grpProxy.Controls.Add(this.txtProxyHeslo);
            this.grpProxy.Location = new Point(470, 6);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new Size(450, 170);
            this.grpProxy.TabIndex = 1;
            this.grpProxy.TabStop = false;
            // 
            // chcProxy
            // 
            this.chcProxy.Location = new Point(12, 22);
            this.chcProxy.Name = "chcProxy";
            this.chcProxy.Size = new Size(420, 20);
            this.chcProxy.TabIndex = 0;
            this.chcProxy.UseVisualStyleBackColor = true;
            // 
            // labProxyServer
            // 
            this.labProxyServer.Location = new Point(12, 54);
            this.labProxyServer.Name = "labProxyServer";
            this.labProxyServer.Size = new Size(100, 16);
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.Location = new Point(120, 51);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new Size(200, 20);
            this.txtProxyServer.TabIndex = 1;
            // 
            // labProxyPort
            // 
            this.labProxyPort.Location = new Point(12, 80);
            this.labProxyPort.Name = "labProxyPort";
            this.labProxyPort.Size = new Size(100, 16);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new Point(120, 77);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new Size(60, 20);
            this.txtProxyPort.TabIndex = 2;
            // 
            // labProxyUser
            // 
            this.labProxyUser.Location = new Point(12, 106);
            this.labProxyUser.Name = "labProxyUser";
            this.labProxyUser.Size = new Size(100, 16);
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new Point(120, 103);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new Size(200, 20);
            this.txtProxyUser.TabIndex = 3;
            // 
            // labProxyHeslo
            // 
            this.labProxyHeslo.Location = new Point(12, 132);
            this.labProxyHeslo.Name = "labProxyHeslo";
            this.labProxyHeslo.Size = new Size(100, 16);
            // 
            // txtProxyHeslo
            // 
            this.txtProxyHeslo.Location = new Point(120, 129);
            this.txtProxyHeslo.Name = "txtProxyHeslo";
            this.txtProxyHeslo.PasswordChar = '*';
            this.txtProxyHeslo.Size = new Size(200, 20);
            this.txtProxyHeslo.TabIndex = 4;
            // 
            // grpStanice
            // 
            this.grpStanice.Controls.Add(this.staniceList);
            this.grpStanice.Controls.Add(this.btnStaniceVychozi);
            this.grpStanice.Controls.Add(this.btnSmazatTv);
            this.grpStanice.Location = new Point(8, 6);
            this.grpStanice.Name = "grpStanice";
            this.grpStanice.Size = new Size(540, 450);
            this.grpStanice.TabIndex = 0;
            this.grpStanice.TabStop = false;
            // 
            // staniceList
            // 
            this.staniceList.Location = new Point(10, 20);
            this.staniceList.Name = "staniceList";
            this.staniceList.Size = new Size(515, 380);
            this.staniceList.TabIndex = 0;
            // 
            // btnStaniceVychozi
            // 
            this.btnStaniceVychozi.Location = new Point(10, 410);
            this.btnStaniceVychozi.Name = "btnStaniceVychozi";
            this.btnStaniceVychozi.Size = new Size(160, 25);
            this.btnStaniceVychozi.TabIndex = 1;
            this.btnStaniceVychozi.UseVisualStyleBackColor = true;
            this.btnStaniceVychozi.Click += new EventHandler(this.btnStaniceVychozi_Click);
            // 
            // btnSmazatTv
            // 
            this.btnSmazatTv.Location = new Point(365, 410);
            this.btnSmazatTv.Name = "btnSmazatTv";
            this.btnSmazatTv.Size = new Size(160, 25);
            this.btnSmazatTv.TabIndex = 2;
            this.btnSmazatTv.UseVisualStyleBackColor = true;
            this.btnSmazatTv.Click += new EventHandler(this.btnSmazatTv_Click);
            // 
            // grpKultura
            // 
            this.grpKultura.Controls.Add(this.lstKultura);
            this.grpKultura.Controls.Add(this.btnKulturaNahoru);
            this.grpKultura.Controls.Add(this.btnKulturaDolu);
            this.grpKultura.Controls.Add(this.btnSmazatKina);
            this.grpKultura.Location = new Point(8, 6);
            this.grpKultura.Name = "grpKultura";
            this.grpKultura.Size = new Size(540, 450);
            this.grpKultura.TabIndex = 0;
            this.grpKultura.TabStop = false;
            // 
            // lstKultura
            // 
            this.lstKultura.CheckOnClick = true;
            this.lstKultura.Location = new Point(10, 20);
            this.lstKultura.Name = "lstKultura";
            this.lstKultura.Size = new Size(470, 380);
            this.lstKultura.TabIndex = 0;
            // 
            // btnKulturaNahoru
            // 
            this.btnKulturaNahoru.Location = new Point(488, 20);
            this.btnKulturaNahoru.Name = "btnKulturaNahoru";
            this.btnKulturaNahoru.Size = new Size(40, 30);
            this.btnKulturaNahoru.TabIndex = 1;
            this.btnKulturaNahoru.Text = "▲";
            this.btnKulturaNahoru.UseVisualStyleBackColor = true;
            this.btnKulturaNahoru.Click += new EventHandler(this.btnKulturaNahoru_Click);
            // 
            // btnKulturaDolu
            // 
            this.btnKulturaDolu.Location = new Point(488, 56);
            this.btnKulturaDolu.Name = "btnKulturaDolu";
            this.btnKulturaDolu.Size = new Size(40, 30);
            this.btnKulturaDolu.TabIndex = 2;
            this.btnKulturaDolu.Text = "▼";
            this.btnKulturaDolu.UseVisualStyleBackColor = true;
            this.btnKulturaDolu.Click += new EventHandler(this.btnKulturaDolu_Click);
            // 
            // btnSmazatKina
            // 
            this.btnSmazatKina.Location = new Point(10, 410);
            this.btnSmazatKina.Name = "btnSmazatKina";
            this.btnSmazatKina.Size = new Size(220, 25);
            this.btnSmazatKina.TabIndex = 3;
            this.btnSmazatKina.UseVisualStyleBackColor = true;
            this.btnSmazatKina.Click += new EventHandler(this.btnSmazatKina_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(12, 14);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(250, 25);
            this.btnExport.TabIndex = 0;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(12, 46);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(250, 25);
            this.btnImport.TabIndex = 1;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // labSmsEmail
            // 
            this.labSmsEmail.Location = new Point(12, 17);
            this.labSmsEmail.Name = "labSmsEmail";
            this.labSmsEmail.Size = new Size(150, 16);
            // 
            // txtSmsEmail
            // 
            this.txtSmsEmail.Location = new Point(170, 14);
            this.txtSmsEmail.Name = "txtSmsEmail";
            this.txtSmsEmail.Size = new Size(250, 20);
            this.txtSmsEmail.TabIndex = 0;
            // 
            // labSmsOdesilatel
            // 
            this.labSmsOdesilatel.Location = new Point(12, 43);
            this.labSmsOdesilatel.Name = "labSmsOdesilatel";
            this.labSmsOdesilatel.Size = new Size(150, 16);
            // 
            // txtSmsOdesilatel
            // 
            this.txtSmsOdesilatel.Location = new Point(170, 40);
            this.txtSmsOdesilatel.Name = "txtSmsOdesilatel";
            this.txtSmsOdesilatel.Size = new Size(250, 20);
            this.txtSmsOdesilatel.TabIndex = 1;
            // 
            // grpSms
            // 
            this.grpSms.Controls.Add(this.gridSms);
            this.grpSms.Controls.Add(this.btnSmsKredit);
            this.grpSms.Controls.Add(this.labSmsKredit);
            this.grpSms.Controls.Add(this.btnSmsSmazat);
            this.grpSms.Location = new Point(8, 70);
            this.grpSms.Name = "grpSms";
            this.grpSms.Size = new Size(800, 385);
            this.grpSms.TabIndex = 2;
            this.grpSms.TabStop = false;
            // 
            // gridSms
            // 
            this.gridSms.AllowUserToAddRows = false;
            this.gridSms.AllowUserToDeleteRows = false;
            this.gridSms.Location = new Point(10, 20);
            this.gridSms.Name = "gridSms";
            this.gridSms.ReadOnly = true;
            this.gridSms.RowHeadersVisible = false;
            this.gridSms.Size = new Size(780, 315);
            this.gridSms.TabIndex = 0;
            // 
            // btnSmsKredit
            // 
            this.btnSmsKredit.Location = new Point(10, 345);
            this.btnSmsKredit.Name = "btnSmsKredit";
            this.btnSmsKredit.Size = new Size(150, 25);
            this.btnSmsKredit.TabIndex = 1;
            this.btnSmsKredit.UseVisualStyleBackColor = true;
            this.btnSmsKredit.Click += new EventHandler(this.btnSmsKredit_Click);
            // 
            // labSmsKredit
            // 
            this.labSmsKredit.Location = new Point(170, 350);
            this.labSmsKredit.Name = "labSmsKredit";
            this.labSmsKredit.Size = new Size(300, 16);
            // 
            // btnSmsSmazat
            // 
            this.btnSmsSmazat.Location = new Point(640, 345);
            this.btnSmsSmazat.Name = "btnSmsSmazat";
            this.btnSmsSmazat.Size = new Size(150, 25);
            this.btnSmsSmazat.TabIndex = 2;
            this.btnSmsSmazat.UseVisualStyleBackColor = true;
            this.btnSmsSmazat.Click += new EventHandler(this.btnSmsSmazat_Click);
            // 
            // grpBarvy
            // 
            this.grpBarvy.Controls.Add(this.gridCss);
            this.grpBarvy.Location = new Point(8, 6);
            this.grpBarvy.Name = "grpBarvy";
            this.grpBarvy.Size = new Size(460, 450);
            this.grpBarvy.TabIndex = 0;
            this.grpBarvy.TabStop = false;
            // 
            // gridCss
            // 
            this.gridCss.AllowUserToAddRows = false;
            this.gridCss.AllowUserToDeleteRows = false;
            this.gridCss.ColumnHeadersVisible = false;
            this.gridCss.Columns.AddRange(new DataGridViewColumn[] {
            this.colNazev,
            this.colHodnota});
            this.gridCss.Location = new Point(10, 20);
            this.gridCss.Name = "gridCss";
            this.gridCss.RowHeadersVisible = false;
            this.gridCss.Size = new Size(440, 420);
            this.gridCss.TabIndex = 0;
            this.gridCss.CellDoubleClick += new DataGridViewCellEventHandler(this.gridCss_CellDoubleClick);
            // 
            // colNazev
            // 
            this.colNazev.Name = "colNazev";
            this.colNazev.ReadOnly = true;
            this.colNazev.Width = 270;
            // 
            // colHodnota
            // 
            this.colHodnota.Name = "colHodnota";
            this.colHodnota.Width = 150;
            // 
            // frmSetup
            // 
            this.ClientSize = new Size(1130, 531);
            this.Name = "frmSetup";
            this.Text = "frmModulBase_Text";
            this.panelModule.ResumeLayout(false);
            this.tabSetup.ResumeLayout(false);
            this.tabObecne.ResumeLayout(false);
            this.tabUcet.ResumeLayout(false);
            this.tabStanice.ResumeLayout(false);
            this.tabKultura.ResumeLayout(false);
            this.tabZalohy.ResumeLayout(false);
            this.tabSms.ResumeLayout(false);
            this.tabSms.PerformLayout();
            this.tabVzhled.ResumeLayout(false);
            this.grpObecne.ResumeLayout(false);
            this.grpObecne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDnyDopredu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnyZpet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTvNaStrance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutPredem)).EndInit();
            this.grpUcet.ResumeLayout(false);
            this.grpUcet.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.grpStanice.ResumeLayout(false);
            this.grpKultura.ResumeLayout(false);
            this.grpSms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSms)).EndInit();
            this.grpBarvy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCss)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
