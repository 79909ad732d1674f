using System;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Help of the reminder dialog ("?" next to the external application): what the marks
    /// {stanice} {nazev} {kanal} {showview} are replaced with before the program is started
    /// (cUpozorneni.ProvedUpozorneni). The caption and the text come from frmBase through the keys
    /// frmNastavUpozorneniHelp_Text and frmNastavUpozorneniHelp_text.
    /// </summary>
    public class frmNastavUpozorneniHelp : frmBase
    {
        private Label labText;
        private Button btnOK;

        public frmNastavUpozorneniHelp()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labText = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.Location = new System.Drawing.Point(12, 12);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(456, 200);
            this.labText.TabIndex = 0;
            this.labText.Text = "text";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(393, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // frmNastavUpozorneniHelp
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(480, 255);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastavUpozorneniHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBase_Text";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
