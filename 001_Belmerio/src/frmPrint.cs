using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Tisk TV programu: day, time, type and stations go to a cProgramGenerator and the print
    /// options to a cPrintOption; the page is written to the temp folder and handed to the
    /// browser's print preview once it is loaded.
    /// </summary>
    public partial class frmPrint : frmBase
    {
        private List<cStaniceTV> stanice = new List<cStaniceTV>();

        public frmPrint()
        {
            InitializeComponent();
        }

        protected override void LanguageImplements()
        {
            base.LanguageImplements();
            this.chcVse.Text = cApp.Lang.GetText("vyber_stanic_vse");
            this.btnCancel.Text = cApp.Lang.GetText("Cancel_Form");
        }

        private void frmPrint_Load(object sender, EventArgs e)
        {
            // Before 05:00 the previous day is still the listing day, as in frmMain.
            if (DateTime.Now.Hour < 5)
            {
                dtpDatum.Value = DateTime.Today.AddDays(-1);
            }
            else
            {
                dtpDatum.Value = DateTime.Today;
            }

            // The same entries as frmMain's item_zobrazit_od, so the index means the same to
            // LoadTVPorady.
            cmbCas.Items.Add(cApp.Lang.GetText("select_ted"));
            cmbCas.Items.Add(cApp.Lang.GetText("select_zacatku"));
            for (int i = 9; i < 24; i++)
            {
                cmbCas.Items.Add(i + ":00");
            }
            cmbCas.Items.Add("00:00");
            cmbCas.SelectedIndex = 1;

            cmbTyp.Items.Add(cApp.Lang.GetText("select_vse"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_dokument"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_film"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_serial"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_sport"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_zabava"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_zpravy"));
            cmbTyp.Items.Add(cApp.Lang.GetText("select_upozorneni"));
            cmbTyp.SelectedIndex = 0;

            stanice = cApp.Data.LoadSeznamTVStanic();
            foreach (cStaniceTV st in stanice)
            {
                lstStanice.Items.Add(st.Nazev);
            }
        }

        private void chcVse_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lstStanice.Items.Count; i++)
            {
                lstStanice.SetItemChecked(i, chcVse.Checked);
            }
        }

        private void btnTisk_Click(object sender, EventArgs e)
        {
            // The generator filters by its own fields (LoadTVPorady); cPrintOption's date, time and
            // type fields are not read by it.
            cProgramGenerator program = new cProgramGenerator();
            program.FilterMrizka = false;
            program.FilterActualDate = dtpDatum.Value.Date;
            program.FilterTimeIndex = cmbCas.SelectedIndex;
            program.FilterTypeIndex = cmbTyp.SelectedIndex;

            cPrintOption printOption = new cPrintOption();
            printOption.Stanice = stanice.FindAll(st => lstStanice.CheckedItems.Contains(st.Nazev));
            printOption.TisknoutJenomPozor = chcJenomPozor.Checked;
            printOption.TisknoutObrazky = chcObrazky.Checked;
            printOption.TisknoutInfo = chcInfo.Checked;
            printOption.TisknoutTyp = chcTyp.Checked;
            printOption.TisknoutSTDZ = chcSTDZ.Checked;
            printOption.TisknoutShowView = chcShowView.Checked;
            printOption.TisknoutCisloKanalu = chcCisloKanalu.Checked;
            printOption.EnabledTimeZone = chcZony.Checked;
            printOption.PrintType = rbSeznam.Checked ? 1 : 0;

            string filename = new cHTMLbuilder().SaveHTMLtoFileForPrint(program.TV_GenerateHTMLPrint(printOption));
            webPrint.Navigate(filename);
        }

        private void webPrint_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Mono's WebBrowser has no print preview (NotImplementedException).
            try
            {
                webPrint.ShowPrintPreviewDialog();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
