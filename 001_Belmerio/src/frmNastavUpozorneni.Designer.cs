namespace Belmerio
{
    partial class frmNastavUpozorneni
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

        private void InitializeComponent()
        {
            this.btnProchazet = new System.Windows.Forms.Button();
            this.txtCesta = new System.Windows.Forms.TextBox();
            this.chcNahravat = new System.Windows.Forms.CheckBox();
            this.btnNastavit = new Belmerio.Controls.cButton();
            this.txtDatum = new System.Windows.Forms.TextBox();
            this.labItem3 = new System.Windows.Forms.Label();
            this.labItem2 = new System.Windows.Forms.Label();
            this.txtMinuty = new System.Windows.Forms.TextBox();
            this.labItem1 = new System.Windows.Forms.Label();
            this.labPoradInfo = new System.Windows.Forms.Label();
            this.labPorad = new System.Windows.Forms.Label();
            this.SeznamUpozorneni = new Belmerio.Controls.SeznamUpozorneni();
            this.btnCancel = new Belmerio.Controls.cButton();
            this.labError = new System.Windows.Forms.Label();
            this.chcSMS = new System.Windows.Forms.CheckBox();
            this.btnVice = new Belmerio.Controls.cButton();
            this.txtSMSPrijemce = new System.Windows.Forms.TextBox();
            this.labSMS1 = new System.Windows.Forms.Label();
            this.txtSMSText = new System.Windows.Forms.TextBox();
            this.labSMS3 = new System.Windows.Forms.Label();
            this.chcSendEmail = new System.Windows.Forms.CheckBox();
            this.linkZarizeni = new System.Windows.Forms.LinkLabel();
            this.linkSMS = new System.Windows.Forms.LinkLabel();
            this.chcNoAlert = new System.Windows.Forms.CheckBox();
            this.chcPravidlne = new System.Windows.Forms.CheckBox();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.labItem4 = new Belmerio.Controls.cButton();
            this.SuspendLayout();
            // 
            // btnProchazet
            // 
            this.btnProchazet.Enabled = false;
            this.btnProchazet.Location = new System.Drawing.Point(641, 25);
            this.btnProchazet.Name = "btnProchazet";
            this.btnProchazet.Size = new System.Drawing.Size(21, 21);
            this.btnProchazet.TabIndex = 17;
            this.btnProchazet.Text = "...";
            this.btnProchazet.UseVisualStyleBackColor = true;
            this.btnProchazet.Click += new System.EventHandler(this.btnProchazet_Click);
            // 
            // txtCesta
            // 
            this.txtCesta.Enabled = false;
            this.txtCesta.Location = new System.Drawing.Point(386, 26);
            this.txtCesta.MaxLength = 200;
            this.txtCesta.Name = "txtCesta";
            this.txtCesta.Size = new System.Drawing.Size(252, 20);
            this.txtCesta.TabIndex = 16;
            // 
            // chcNahravat
            // 
            this.chcNahravat.AutoSize = true;
            this.chcNahravat.Location = new System.Drawing.Point(365, 8);
            this.chcNahravat.Name = "chcNahravat";
            this.chcNahravat.Size = new System.Drawing.Size(133, 17);
            this.chcNahravat.TabIndex = 15;
            this.chcNahravat.Text = "Spustit externí aplikaci";
            this.chcNahravat.UseVisualStyleBackColor = true;
            this.chcNahravat.CheckedChanged += new System.EventHandler(this.chcNahravat_CheckedChanged);
            // 
            // btnNastavit
            // 
            this.btnNastavit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnNastavit.Location = new System.Drawing.Point(6, 142);
            this.btnNastavit.Name = "btnNastavit";
            this.btnNastavit.Size = new System.Drawing.Size(140, 26);
            this.btnNastavit.TabIndex = 14;
            this.btnNastavit.Text = "Nastavit";
            this.btnNastavit.UseVisualStyleBackColor = true;
            this.btnNastavit.Click += new System.EventHandler(this.btnNastavit_Click);
            // 
            // txtDatum
            // 
            this.txtDatum.Location = new System.Drawing.Point(194, 88);
            this.txtDatum.MaxLength = 16;
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(100, 20);
            this.txtDatum.TabIndex = 13;
            this.txtDatum.Text = "12.12.2005 11:25";
            this.txtDatum.TextChanged += new System.EventHandler(this.txtDatum_TextChanged);
            // 
            // labItem3
            // 
            this.labItem3.AutoSize = true;
            this.labItem3.Location = new System.Drawing.Point(12, 90);
            this.labItem3.Name = "labItem3";
            this.labItem3.Size = new System.Drawing.Size(176, 13);
            this.labItem3.TabIndex = 12;
            this.labItem3.Text = "Na pořad bude upozorněno tedy v: ";
            // 
            // labItem2
            // 
            this.labItem2.AutoSize = true;
            this.labItem2.Location = new System.Drawing.Point(168, 63);
            this.labItem2.Name = "labItem2";
            this.labItem2.Size = new System.Drawing.Size(71, 13);
            this.labItem2.TabIndex = 11;
            this.labItem2.Text = "minut předem";
            // 
            // txtMinuty
            // 
            this.txtMinuty.Location = new System.Drawing.Point(119, 60);
            this.txtMinuty.MaxLength = 3;
            this.txtMinuty.Name = "txtMinuty";
            this.txtMinuty.Size = new System.Drawing.Size(43, 20);
            this.txtMinuty.TabIndex = 10;
            this.txtMinuty.Text = "15";
            this.txtMinuty.TextChanged += new System.EventHandler(this.txtMinuty_TextChanged);
            // 
            // labItem1
            // 
            this.labItem1.AutoSize = true;
            this.labItem1.Location = new System.Drawing.Point(12, 63);
            this.labItem1.Name = "labItem1";
            this.labItem1.Size = new System.Drawing.Size(101, 13);
            this.labItem1.TabIndex = 9;
            this.labItem1.Text = "Upozornit na pořad ";
            // 
            // labPoradInfo
            // 
            this.labPoradInfo.AutoSize = true;
            this.labPoradInfo.Location = new System.Drawing.Point(12, 10);
            this.labPoradInfo.Name = "labPoradInfo";
            this.labPoradInfo.Size = new System.Drawing.Size(39, 13);
            this.labPoradInfo.TabIndex = 18;
            this.labPoradInfo.Text = "Pořad:";
            // 
            // labPorad
            // 
            this.labPorad.AutoSize = true;
            this.labPorad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPorad.Location = new System.Drawing.Point(71, 10);
            this.labPorad.Name = "labPorad";
            this.labPorad.Size = new System.Drawing.Size(26, 17);
            this.labPorad.TabIndex = 19;
            this.labPorad.Text = "---";
            this.labPorad.Click += new System.EventHandler(this.label5_Click);
            // 
            // SeznamUpozorneni
            // 
            this.SeznamUpozorneni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SeznamUpozorneni.Location = new System.Drawing.Point(6, 228);
            this.SeznamUpozorneni.Margin = new System.Windows.Forms.Padding(0);
            this.SeznamUpozorneni.Name = "SeznamUpozorneni";
            this.SeznamUpozorneni.Size = new System.Drawing.Size(317, 185);
            this.SeznamUpozorneni.TabIndex = 22;
            this.SeznamUpozorneni.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(239, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labError
            // 
            this.labError.AutoSize = true;
            this.labError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.Location = new System.Drawing.Point(3, 176);
            this.labError.Name = "labError";
            this.labError.Size = new System.Drawing.Size(44, 17);
            this.labError.TabIndex = 25;
            this.labError.Text = "Nelze";
            this.labError.Visible = false;
            // 
            // chcSMS
            // 
            this.chcSMS.AutoSize = true;
            this.chcSMS.Location = new System.Drawing.Point(365, 52);
            this.chcSMS.Name = "chcSMS";
            this.chcSMS.Size = new System.Drawing.Size(217, 17);
            this.chcSMS.TabIndex = 26;
            this.chcSMS.Text = "Poslat placené upozornění přes SMS.cz";
            this.chcSMS.UseVisualStyleBackColor = true;
            this.chcSMS.TextChanged += new System.EventHandler(this.chcSMS_TextChanged);
            this.chcSMS.CheckedChanged += new System.EventHandler(this.chcSMS_CheckedChanged);
            // 
            // btnVice
            // 
            this.btnVice.Location = new System.Drawing.Point(306, 2);
            this.btnVice.Name = "btnVice";
            this.btnVice.Size = new System.Drawing.Size(27, 23);
            this.btnVice.TabIndex = 28;
            this.btnVice.Text = ">>";
            this.btnVice.UseVisualStyleBackColor = true;
            this.btnVice.Click += new System.EventHandler(this.btnVice_Click);
            // 
            // txtSMSPrijemce
            // 
            this.txtSMSPrijemce.Enabled = false;
            this.txtSMSPrijemce.Location = new System.Drawing.Point(452, 69);
            this.txtSMSPrijemce.Name = "txtSMSPrijemce";
            this.txtSMSPrijemce.Size = new System.Drawing.Size(186, 20);
            this.txtSMSPrijemce.TabIndex = 30;
            this.txtSMSPrijemce.TextChanged += new System.EventHandler(this.txtSMSPrijemce_TextChanged);
            // 
            // labSMS1
            // 
            this.labSMS1.AutoSize = true;
            this.labSMS1.Location = new System.Drawing.Point(383, 72);
            this.labSMS1.Name = "labSMS1";
            this.labSMS1.Size = new System.Drawing.Size(53, 13);
            this.labSMS1.TabIndex = 29;
            this.labSMS1.Text = "Příjemce:";
            // 
            // txtSMSText
            // 
            this.txtSMSText.AcceptsReturn = true;
            this.txtSMSText.Enabled = false;
            this.txtSMSText.Location = new System.Drawing.Point(454, 97);
            this.txtSMSText.Multiline = true;
            this.txtSMSText.Name = "txtSMSText";
            this.txtSMSText.Size = new System.Drawing.Size(186, 45);
            this.txtSMSText.TabIndex = 32;
            // 
            // labSMS3
            // 
            this.labSMS3.AutoSize = true;
            this.labSMS3.Location = new System.Drawing.Point(383, 97);
            this.labSMS3.Name = "labSMS3";
            this.labSMS3.Size = new System.Drawing.Size(65, 13);
            this.labSMS3.TabIndex = 31;
            this.labSMS3.Text = "Text zprávy:";
            // 
            // chcSendEmail
            // 
            this.chcSendEmail.AutoSize = true;
            this.chcSendEmail.Enabled = false;
            this.chcSendEmail.Location = new System.Drawing.Point(362, 226);
            this.chcSendEmail.Name = "chcSendEmail";
            this.chcSendEmail.Size = new System.Drawing.Size(82, 17);
            this.chcSendEmail.TabIndex = 33;
            this.chcSendEmail.Text = "Poslat email";
            this.chcSendEmail.UseVisualStyleBackColor = true;
            this.chcSendEmail.Visible = false;
            // 
            // linkZarizeni
            // 
            this.linkZarizeni.AutoSize = true;
            this.linkZarizeni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkZarizeni.Location = new System.Drawing.Point(451, 228);
            this.linkZarizeni.Name = "linkZarizeni";
            this.linkZarizeni.Size = new System.Drawing.Size(138, 13);
            this.linkZarizeni.TabIndex = 36;
            this.linkZarizeni.TabStop = true;
            this.linkZarizeni.Text = "Nutná aktivace na SMS.CZ";
            this.linkZarizeni.Visible = false;
            // 
            // linkSMS
            // 
            this.linkSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkSMS.Location = new System.Drawing.Point(386, 149);
            this.linkSMS.Name = "linkSMS";
            this.linkSMS.Size = new System.Drawing.Size(254, 44);
            this.linkSMS.TabIndex = 38;
            this.linkSMS.TabStop = true;
            this.linkSMS.Text = "Zasílán zpráv se řídí pravidly portálu SMS.CZ a aktualně platným ceníkem.";
            this.linkSMS.Visible = false;
            this.linkSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSMS_LinkClicked);
            // 
            // chcNoAlert
            // 
            this.chcNoAlert.AutoSize = true;
            this.chcNoAlert.Enabled = false;
            this.chcNoAlert.Location = new System.Drawing.Point(362, 187);
            this.chcNoAlert.Name = "chcNoAlert";
            this.chcNoAlert.Size = new System.Drawing.Size(52, 17);
            this.chcNoAlert.TabIndex = 39;
            this.chcNoAlert.Text = "Okno";
            this.chcNoAlert.UseVisualStyleBackColor = true;
            // 
            // chcPravidlne
            // 
            this.chcPravidlne.AutoSize = true;
            this.chcPravidlne.Location = new System.Drawing.Point(15, 119);
            this.chcPravidlne.Name = "chcPravidlne";
            this.chcPravidlne.Size = new System.Drawing.Size(195, 17);
            this.chcPravidlne.TabIndex = 40;
            this.chcPravidlne.Text = "Pravidelně upozornit na tento pořad";
            this.chcPravidlne.UseVisualStyleBackColor = true;
            this.chcPravidlne.CheckedChanged += new System.EventHandler(this.chcPravidlne_CheckedChanged);
            // 
            // linkHelp
            // 
            this.linkHelp.AutoSize = true;
            this.linkHelp.LinkColor = System.Drawing.Color.Black;
            this.linkHelp.Location = new System.Drawing.Point(625, 7);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(13, 13);
            this.linkHelp.TabIndex = 42;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "?";
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // labItem4
            // 
            this.labItem4.Location = new System.Drawing.Point(6, 198);
            this.labItem4.Name = "labItem4";
            this.labItem4.Size = new System.Drawing.Size(140, 23);
            this.labItem4.TabIndex = 43;
            this.labItem4.Text = "Close";
            this.labItem4.UseVisualStyleBackColor = true;
            this.labItem4.Click += new System.EventHandler(this.labItem4_Click);
            // 
            // frmNastavUpozorneni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(672, 422);
            this.Controls.Add(this.labItem4);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.chcPravidlne);
            this.Controls.Add(this.chcNoAlert);
            this.Controls.Add(this.linkSMS);
            this.Controls.Add(this.linkZarizeni);
            this.Controls.Add(this.chcSendEmail);
            this.Controls.Add(this.txtSMSText);
            this.Controls.Add(this.labSMS3);
            this.Controls.Add(this.txtSMSPrijemce);
            this.Controls.Add(this.labSMS1);
            this.Controls.Add(this.btnProchazet);
            this.Controls.Add(this.btnVice);
            this.Controls.Add(this.txtCesta);
            this.Controls.Add(this.chcSMS);
            this.Controls.Add(this.labError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.SeznamUpozorneni);
            this.Controls.Add(this.labPorad);
            this.Controls.Add(this.labPoradInfo);
            this.Controls.Add(this.chcNahravat);
            this.Controls.Add(this.btnNastavit);
            this.Controls.Add(this.txtDatum);
            this.Controls.Add(this.labItem3);
            this.Controls.Add(this.labItem2);
            this.Controls.Add(this.txtMinuty);
            this.Controls.Add(this.labItem1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNastavUpozorneni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmNastavUpozorneni_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnProchazet;
        public System.Windows.Forms.TextBox txtCesta;
        private System.Windows.Forms.CheckBox chcNahravat;
        private Belmerio.Controls.cButton btnNastavit;
        private System.Windows.Forms.TextBox txtDatum;
        private System.Windows.Forms.Label labItem3;
        private System.Windows.Forms.Label labItem2;
        private System.Windows.Forms.TextBox txtMinuty;
        private System.Windows.Forms.Label labItem1;
        private System.Windows.Forms.Label labPoradInfo;
        private System.Windows.Forms.Label labPorad;
        private Belmerio.Controls.SeznamUpozorneni SeznamUpozorneni;
        private Belmerio.Controls.cButton btnCancel;
        private System.Windows.Forms.Label labError;
        private System.Windows.Forms.CheckBox chcSMS;
        private Belmerio.Controls.cButton btnVice;
        private System.Windows.Forms.TextBox txtSMSPrijemce;
        private System.Windows.Forms.Label labSMS1;
        private System.Windows.Forms.TextBox txtSMSText;
        private System.Windows.Forms.Label labSMS3;
        private System.Windows.Forms.CheckBox chcSendEmail;
        private System.Windows.Forms.LinkLabel linkZarizeni;
        private System.Windows.Forms.LinkLabel linkSMS;
        private System.Windows.Forms.CheckBox chcNoAlert;
        private System.Windows.Forms.CheckBox chcPravidlne;
        private System.Windows.Forms.LinkLabel linkHelp;
        private Belmerio.Controls.cButton labItem4;
    }
}
