/*
 * Downloads a file asynchronously while showing a progress bar, then runs it and ends the program.
 * Load builds the WebClient with cDownload.NovyWebClient, wires the progress and completion
 * handlers and starts the download. On completion the client is disposed, and a cancel returns
 * silently. An error is logged, shown and closes the window; otherwise SpustAktualizaci runs.
 * DownFilename and PathLocal must be set before the form is shown, because Load reads them.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Downloads the new version DownFilename to PathLocal with progress (proxy as cDownload),
    /// then starts it and ends the program; closing the window cancels the update.
    /// </summary>
    public class frmDownloadUpdate : frmBase
    {
        public string DownFilename;
        public string PathLocal;
        private Label labStahuji;
        private ProgressBar progressBar;
        private WebClient webClient;

        public frmDownloadUpdate()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labStahuji = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labStahuji
            // 
            this.labStahuji.AutoSize = true;
            this.labStahuji.Location = new System.Drawing.Point(12, 12);
            this.labStahuji.Name = "labStahuji";
            this.labStahuji.Size = new System.Drawing.Size(57, 13);
            this.labStahuji.TabIndex = 0;
            this.labStahuji.Text = "labStahuji";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 36);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(336, 23);
            this.progressBar.TabIndex = 1;
            // 
            // frmDownloadUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(360, 71);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labStahuji);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadUpdate";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmDownloadUpdate_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadUpdate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void frmDownloadUpdate_Load(object sender, EventArgs e)
        {
            webClient = cDownload.NovyWebClient();
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            // DownFilename must be an absolute URI, or the Uri constructor throws; PathLocal is
            // the local file that gets written.
            webClient.DownloadFileAsync(new Uri(DownFilename), PathLocal);
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            webClient.Dispose();
            // A cancel comes from CancelAsync in FormClosing, when the window is already closing,
            // so no message is shown.
            if (e.Cancelled)
                return;
            if (e.Error != null)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(e.Error).GetErrorText("Nelze stáhnout soubor -  " + DownFilename));
                MessageBox.Show(e.Error.Message, cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            SpustAktualizaci();
        }

        private void frmDownloadUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            webClient.CancelAsync(); //zavřením okna se aktualizace ruší
        }

        /// <summary>
        /// Virtual, so a derived dialog can handle the downloaded file differently; the base opens
        /// it through the shell and then ends the program.
        /// </summary>
        protected virtual void SpustAktualizaci()
        {
            System.Diagnostics.Process.Start(PathLocal);
            cApp.KonecProgramu();
        }
    }
}
