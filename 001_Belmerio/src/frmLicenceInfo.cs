using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Informace o licenci: the stored licence row "tv" (name, valid to, text) and its renewal
    /// link, the same link as the banner in frmMain and window.external.LicenceOpen.
    /// </summary>
    public partial class frmLicenceInfo : frmBase
    {
        private Licence licence;

        public frmLicenceInfo()
        {
            InitializeComponent();
        }

        protected override void LanguageImplements()
        {
            base.LanguageImplements();
            this.btnZavrit.Text = cApp.Lang.GetText("detail_btn_zavrit");
        }

        private void frmLicenceInfo_Load(object sender, EventArgs e)
        {
            licence = cApp.Data.LoadInfoLicence("tv");

            // PlatnostDo == DateTime.MinValue means no licence was loaded, as in the banner.
            if (licence.PlatnostDo == DateTime.MinValue)
            {
                labText.Text = cApp.Lang.GetText("licence_nenacteno");
                return;
            }
            labNazevHodnota.Text = licence.Nazev;
            labPlatnostHodnota.Text = licence.PlatnostDo.ToString("d");
            labText.Text = licence.LicenceText;
        }

        private void linkProdlouzit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(licence.LicenceLink);
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }
    }
}
