/*
 * Displays a single TV program alert window. LoadData fetches the program by id through cApp.Data,
 * stores it in porad, and fills the title, date, times, length, description, station name and
 * logo. On Load, the toolbar captions are read from the language table and play.wav from the
 * application folder is played if it exists. The toolbar buttons then act on porad: show the
 * detail, open its web link, close the window, or set the alert again.
 */
#region using

using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Media;

using System.ComponentModel;
using System.IO;

#endregion

namespace Belmerio {
    public class frmPozor : Belmerio.frmBase {
        private Label labDelka;
        private Label labStanice;
        private Label labPopis;
        private Label labInfoDelka;
        private Label labDo;
        private Label labOd;
        private Label labInfoDo;
        private Label labInfoOd;
        private Label labDatum;
        private Label labInfoDatum;
        private Label labNazev;
        private System.ComponentModel.IContainer components;
        private PictureBox picLogo;
        private ToolStripButton btnDetail;
        private ToolStrip toolStrip1;
        private ToolStripButton btnWeb;
        private ToolStripButton btnZavrit;
        private ToolStripButton btnZnovu;
        private Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {

            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPozor));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnDetail = new System.Windows.Forms.ToolStripButton();
            this.btnWeb = new System.Windows.Forms.ToolStripButton();
            this.btnZavrit = new System.Windows.Forms.ToolStripButton();
            this.btnZnovu = new System.Windows.Forms.ToolStripButton();
            this.labDelka = new System.Windows.Forms.Label();
            this.labStanice = new System.Windows.Forms.Label();
            this.labPopis = new System.Windows.Forms.Label();
            this.labInfoDelka = new System.Windows.Forms.Label();
            this.labDo = new System.Windows.Forms.Label();
            this.labOd = new System.Windows.Forms.Label();
            this.labInfoDo = new System.Windows.Forms.Label();
            this.labInfoOd = new System.Windows.Forms.Label();
            this.labDatum = new System.Windows.Forms.Label();
            this.labInfoDatum = new System.Windows.Forms.Label();
            this.labNazev = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDetail,
            this.btnWeb,
            this.btnZavrit,
            this.btnZnovu});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(546, 25);
            this.toolStrip1.TabIndex = 41;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnDetail
            // 
            this.btnDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnDetail.Image")));
            this.btnDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(114, 22);
            this.btnDetail.Text = "toolStripButton1";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnWeb
            // 
            this.btnWeb.Image = ((System.Drawing.Image)(resources.GetObject("btnWeb.Image")));
            this.btnWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(114, 22);
            this.btnWeb.Text = "toolStripButton2";
            this.btnWeb.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // btnZavrit
            // 
            this.btnZavrit.Image = ((System.Drawing.Image)(resources.GetObject("btnZavrit.Image")));
            this.btnZavrit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(114, 22);
            this.btnZavrit.Text = "toolStripButton3";
            this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
            // 
            // btnZnovu
            // 
            this.btnZnovu.Image = ((System.Drawing.Image)(resources.GetObject("btnZnovu.Image")));
            this.btnZnovu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZnovu.Name = "btnZnovu";
            this.btnZnovu.Size = new System.Drawing.Size(114, 22);
            this.btnZnovu.Text = "toolStripButton4";
            this.btnZnovu.Click += new System.EventHandler(this.btnZnovu_Click);
            // 
            // labDelka
            // 
            this.labDelka.AutoSize = true;
            this.labDelka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDelka.Location = new System.Drawing.Point(271, 83);
            this.labDelka.Name = "labDelka";
            this.labDelka.Size = new System.Drawing.Size(68, 16);
            this.labDelka.TabIndex = 39;
            this.labDelka.Text = "1h 12min";
            // 
            // labStanice
            // 
            this.labStanice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labStanice.Location = new System.Drawing.Point(0, 49);
            this.labStanice.Name = "labStanice";
            this.labStanice.Size = new System.Drawing.Size(97, 14);
            this.labStanice.TabIndex = 43;
            this.labStanice.Text = "NOVA";
            this.labStanice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPopis
            // 
            this.labPopis.Location = new System.Drawing.Point(6, 113);
            this.labPopis.Name = "labPopis";
            this.labPopis.Size = new System.Drawing.Size(470, 50);
            this.labPopis.TabIndex = 40;
            this.labPopis.Text = "label1";
            // 
            // labInfoDelka
            // 
            this.labInfoDelka.AutoSize = true;
            this.labInfoDelka.Location = new System.Drawing.Point(271, 70);
            this.labInfoDelka.Name = "labInfoDelka";
            this.labInfoDelka.Size = new System.Drawing.Size(38, 13);
            this.labInfoDelka.TabIndex = 38;
            this.labInfoDelka.Text = "Délka:";
            // 
            // labDo
            // 
            this.labDo.AutoSize = true;
            this.labDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDo.Location = new System.Drawing.Point(210, 83);
            this.labDo.Name = "labDo";
            this.labDo.Size = new System.Drawing.Size(44, 16);
            this.labDo.TabIndex = 37;
            this.labDo.Text = "12:15";
            // 
            // labOd
            // 
            this.labOd.AutoSize = true;
            this.labOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labOd.Location = new System.Drawing.Point(145, 83);
            this.labOd.Name = "labOd";
            this.labOd.Size = new System.Drawing.Size(44, 16);
            this.labOd.TabIndex = 36;
            this.labOd.Text = "11:10";
            // 
            // labInfoDo
            // 
            this.labInfoDo.AutoSize = true;
            this.labInfoDo.Location = new System.Drawing.Point(210, 70);
            this.labInfoDo.Name = "labInfoDo";
            this.labInfoDo.Size = new System.Drawing.Size(43, 13);
            this.labInfoDo.TabIndex = 35;
            this.labInfoDo.Text = "Čas do:";
            // 
            // labInfoOd
            // 
            this.labInfoOd.AutoSize = true;
            this.labInfoOd.Location = new System.Drawing.Point(145, 70);
            this.labInfoOd.Name = "labInfoOd";
            this.labInfoOd.Size = new System.Drawing.Size(43, 13);
            this.labInfoOd.TabIndex = 34;
            this.labInfoOd.Text = "Čas od:";
            // 
            // labDatum
            // 
            this.labDatum.AutoSize = true;
            this.labDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.Location = new System.Drawing.Point(0, 83);
            this.labDatum.Name = "labDatum";
            this.labDatum.Size = new System.Drawing.Size(127, 16);
            this.labDatum.TabIndex = 33;
            this.labDatum.Text = "Neděle 12.5.2005";
            // 
            // labInfoDatum
            // 
            this.labInfoDatum.AutoSize = true;
            this.labInfoDatum.Location = new System.Drawing.Point(0, 70);
            this.labInfoDatum.Name = "labInfoDatum";
            this.labInfoDatum.Size = new System.Drawing.Size(41, 13);
            this.labInfoDatum.TabIndex = 32;
            this.labInfoDatum.Text = "Datum:";
            // 
            // labNazev
            // 
            this.labNazev.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNazev.Location = new System.Drawing.Point(36, 28);
            this.labNazev.Name = "labNazev";
            this.labNazev.Size = new System.Drawing.Size(498, 30);
            this.labNazev.TabIndex = 31;
            this.labNazev.Text = "Nadpis po5adu - Sex ve m2st2";
            this.labNazev.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(0, 28);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(38, 22);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 42;
            this.picLogo.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(439, 142);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 44;
            this.btnClose.Text = "button1";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPozor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(546, 177);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.labDelka);
            this.Controls.Add(this.labStanice);
            this.Controls.Add(this.labPopis);
            this.Controls.Add(this.labInfoDelka);
            this.Controls.Add(this.labDo);
            this.Controls.Add(this.labOd);
            this.Controls.Add(this.labInfoDo);
            this.Controls.Add(this.labInfoOd);
            this.Controls.Add(this.labDatum);
            this.Controls.Add(this.labInfoDatum);
            this.Controls.Add(this.labNazev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPozor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmPozor_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Assigned only in LoadData. LanguageImplements and the detail, web and "again" handlers
        /// dereference it, so LoadData must run before those are reached.
        /// </summary>
        private cPolozkaPoradTV porad;

        public frmPozor() {
            InitializeComponent();
        }

        override protected void LanguageImplements() {
            base.LanguageImplements();
            // The localized format string receives the program name as argument {0}.
            this.Text = String.Format(cApp.Lang.GetText("frmPozor_Text"), porad.Nazev);
        }
        public void LoadData(int idPoradu) {
            // btnClose is the form's CancelButton, so moving it off-screen hides it while Escape
            // still closes the window.
            this.btnClose.Left = -1000; // hack kvuli velikosti tlacitek v toolstrip
            porad = cApp.Data.LoadTVporadDetailFromDatabase(idPoradu);
            // Setting the alert again is allowed only while the program's actual start is still in
            // the future.
            btnZnovu.Enabled = porad.SkutecnyOd > DateTime.Now;
            labNazev.Text = porad.Nazev;
            labDatum.Text = Function.DenVTydnuToString(porad.Datum.DayOfWeek) + " - " + porad.Datum.ToString("d");
            labDo.Text = porad.CasDo;
            labOd.Text = porad.CasOd;
            // The length is computed from the actual start and end times, not from the CasOd/CasDo
            // strings shown above it.
            double dd = Function.DateDiff("m",porad.SkutecnyDo,porad.SkutecnyOd);
            labDelka.Text = dd.ToString()+ "min.";
            
            labPopis.Text = porad.Info1;

            string logo = porad.StaniceTV.Logo;
            // The existence check uses the backslash path, while loading converts backslashes to
            // the platform separator. If loading fails, the error is logged and picLogo keeps
            // whatever image it had.
            if (File.Exists(cApp.PathDataFolder + @"loga_tv\" + logo)) {
                try {
                    picLogo.Image = System.Drawing.Image.FromFile((cApp.PathDataFolder + "loga_tv\\" + logo).Replace('\\', Path.DirectorySeparatorChar));
                } catch (Exception exc) {
                    cApp.ErrLog.AddLog(new ErrorHandler(exc).GetErrorText());
                }
            } else {
                // With no logo file, the image from any earlier LoadData call is cleared.
                picLogo.Image = null;
            }
            
            labStanice.Text = porad.Stanice;
        }
        private void frmPozor_Load(object sender, EventArgs e) {
            btnDetail.Text = cApp.Lang.GetText("pozor_lab_info");
            btnWeb.Text = cApp.Lang.GetText("pozor_lab_www");
            btnZavrit.Text = cApp.Lang.GetText("pozor_lab_akcept");
            btnZnovu.Text = cApp.Lang.GetText("pozor_lab_znovu");

            try {
                // SoundPlayer.Play returns without waiting for the sound to finish. A missing or
                // unplayable file never stops the form from loading; errors are only logged.
                if (System.IO.File.Exists(cApp.PathApp+"play.wav")) {
                    SoundPlayer s = new SoundPlayer();
                    s.SoundLocation = cApp.PathApp + "play.wav";
                    s.Play();
                }
            } catch (Exception ex) {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }
        private void btnWeb_Click(object sender, EventArgs e) {
            Uri odkaz;
            // Only absolute http or https links are opened. Anything else returns silently, as
            // does a failure to start the browser.
            if (!Uri.TryCreate(porad.Link, UriKind.Absolute, out odkaz)
                || (odkaz.Scheme != Uri.UriSchemeHttp && odkaz.Scheme != Uri.UriSchemeHttps)) {
                return;
            }
            try {
                System.Diagnostics.Process.Start(odkaz.AbsoluteUri);
            } catch { }
        }
        private void btnDetail_Click(object sender, EventArgs e) {
            // Opens the program detail and then closes the alert.
            cApp.ProgramDetail(porad.Id);
            this.Close();
        }
        private void btnZnovu_Click(object sender, EventArgs e) {
            // Sets the alert again for the same program and leaves this window open.
            cApp.UpozorneniNastav(porad);
        }
        private void btnZavrit_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }

}
