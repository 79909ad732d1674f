namespace Belmerio
{
    partial class frmLicenceInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labNazev = new System.Windows.Forms.Label();
            this.labNazevHodnota = new System.Windows.Forms.Label();
            this.labPlatnost = new System.Windows.Forms.Label();
            this.labPlatnostHodnota = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.linkProdlouzit = new System.Windows.Forms.LinkLabel();
            this.btnZavrit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labNazev
            // 
            this.labNazev.Location = new System.Drawing.Point(12, 15);
            this.labNazev.Name = "labNazev";
            this.labNazev.Size = new System.Drawing.Size(95, 18);
            this.labNazev.TabIndex = 0;
            this.labNazev.Text = "labNazev";
            // 
            // labNazevHodnota
            // 
            this.labNazevHodnota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labNazevHodnota.Location = new System.Drawing.Point(110, 15);
            this.labNazevHodnota.Name = "labNazevHodnota";
            this.labNazevHodnota.Size = new System.Drawing.Size(250, 18);
            this.labNazevHodnota.TabIndex = 1;
            // 
            // labPlatnost
            // 
            this.labPlatnost.Location = new System.Drawing.Point(12, 38);
            this.labPlatnost.Name = "labPlatnost";
            this.labPlatnost.Size = new System.Drawing.Size(95, 18);
            this.labPlatnost.TabIndex = 2;
            this.labPlatnost.Text = "labPlatnost";
            // 
            // labPlatnostHodnota
            // 
            this.labPlatnostHodnota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labPlatnostHodnota.Location = new System.Drawing.Point(110, 38);
            this.labPlatnostHodnota.Name = "labPlatnostHodnota";
            this.labPlatnostHodnota.Size = new System.Drawing.Size(250, 18);
            this.labPlatnostHodnota.TabIndex = 3;
            // 
            // labText
            // 
            this.labText.Location = new System.Drawing.Point(12, 64);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(348, 60);
            this.labText.TabIndex = 4;
            // 
            // linkProdlouzit
            // 
            this.linkProdlouzit.Location = new System.Drawing.Point(12, 132);
            this.linkProdlouzit.Name = "linkProdlouzit";
            this.linkProdlouzit.Size = new System.Drawing.Size(200, 18);
            this.linkProdlouzit.TabIndex = 5;
            this.linkProdlouzit.TabStop = true;
            this.linkProdlouzit.Text = "linkProdlouzit";
            this.linkProdlouzit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProdlouzit_LinkClicked);
            // 
            // btnZavrit
            // 
            this.btnZavrit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZavrit.Location = new System.Drawing.Point(285, 128);
            this.btnZavrit.Name = "btnZavrit";
            this.btnZavrit.Size = new System.Drawing.Size(75, 23);
            this.btnZavrit.TabIndex = 6;
            this.btnZavrit.Text = "btnZavrit";
            this.btnZavrit.UseVisualStyleBackColor = true;
            // 
            // frmLicenceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnZavrit;
            this.ClientSize = new System.Drawing.Size(372, 163);
            this.Controls.Add(this.btnZavrit);
            this.Controls.Add(this.linkProdlouzit);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.labPlatnostHodnota);
            this.Controls.Add(this.labPlatnost);
            this.Controls.Add(this.labNazevHodnota);
            this.Controls.Add(this.labNazev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenceInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmLicenceInfo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label labNazevHodnota;
        public System.Windows.Forms.Label labPlatnostHodnota;
        public System.Windows.Forms.Label labText;
        private System.Windows.Forms.Label labNazev;
        private System.Windows.Forms.Label labPlatnost;
        private System.Windows.Forms.LinkLabel linkProdlouzit;
        private System.Windows.Forms.Button btnZavrit;
    }
}
