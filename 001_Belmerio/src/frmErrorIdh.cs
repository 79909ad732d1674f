/*
 * Shows an authentication error dialog whose content depends on the change count passed to the
 * constructor. On Load, all texts come from cApp.Lang, and a count of zero shows panelZmena0
 * instead of panelZmena1. The Yes and No buttons on either panel set DialogResult, which closes
 * the modal dialog and returns Yes or No to the caller. The other buttons and the link only open
 * web addresses.
 */
using System;
using System.Windows.Forms;

namespace Belmerio
{
    public partial class frmErrorIdh : frmBase
    {
        public bool ProvestZmenu;
        /// <summary>
        /// Inserted into labZbyvaZmen on Load and used to choose which panel is shown.
        /// </summary>
        private int pocetZmenIDH;

        public frmErrorIdh(int pocetZmenIDH)
        {
            this.InitializeComponent();
            this.pocetZmenIDH = pocetZmenIDH;
        }

        /// <summary>
        /// Overrides the base language hook so the link label shows the support address.
        /// </summary>
        protected override void LanguageImplements()
        {
            base.LanguageImplements();
            this.labLink.Text = cApp.TVPROGRAM_SUPPORT_ADRESS;
        }

        private void btnRegistrace_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(cApp.URL_REGISTRACE);
        }

        private void btnNe_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it, so the caller receives No.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void btnAno_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void btnHeslo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(cApp.URL_REGISTRACE);
        }

        private void labLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(cApp.TVPROGRAM_SUPPORT_ADRESS);
        }

        private void frmErrorIdh_Load(object sender, EventArgs e)
        {
            // The designer places the panels side by side on a 665-wide form, so Load shrinks the
            // form to one panel's width and stacks both panels at Left 0.
            this.Height = 224;
            this.Width = 327;
            this.panelZmena0.Left = 0;
            this.panelZmena1.Left = 0;

            this.labError.Text = cApp.Lang.GetText("error_idh_1");
            this.labError2.Text = cApp.Lang.GetText("error_idh_2");
            this.labError3.Text = cApp.Lang.GetText("error_idh_3");

            this.Text = cApp.Lang.GetText("chyba_autentifikace_text");
            this.btnRegistrace.Text = cApp.Lang.GetText("chyba_autentifikace_nova");
            this.btnAno.Text = cApp.Lang.GetText("chyba_autentifikace_ano");
            this.btnNe.Text = cApp.Lang.GetText("chyba_autentifikace_ne");
            this.btnAno2.Text = cApp.Lang.GetText("chyba_autentifikace_ano");
            this.btnNe2.Text = cApp.Lang.GetText("chyba_autentifikace_ne");
            this.btnHeslo.Text = cApp.Lang.GetText("chyba_autentifikace_heslo");
            // The localized text is a format string, so its {0} placeholder receives the change
            // count.
            this.labZbyvaZmen.Text = string.Format(cApp.Lang.GetText("chyba_autentifikace_zbyva_zmen"), this.pocetZmenIDH);
            this.labError4.Text = cApp.Lang.GetText("chyba_autentifikace_vycerpano");
            this.labError5.Text = cApp.Lang.GetText("chyba_autentifikace_er5");

            if (this.pocetZmenIDH == 0)
            {
                this.panelZmena1.Visible = false;
                this.panelZmena0.Visible = true;
            }
            else
            {
                this.panelZmena1.Visible = true;
                this.panelZmena0.Visible = false;
            }
            
        }

        private void btnWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // The third format argument is passed as an empty string, and an exception from
                // formatting or from starting the browser is swallowed.
                string URL = string.Format(cApp.TVPROGRAM_SUPPORT_IDHERROR_ADRESS, cApp.Username, cApp.ApplicationVersion, "");
                System.Diagnostics.Process.Start(URL);
            }
            catch { }
        }

        /// <summary>
        /// This gives the same result as btnNe, so the caller cannot tell which panel the answer
        /// came from.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
    }
}
