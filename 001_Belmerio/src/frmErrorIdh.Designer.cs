namespace Belmerio
{
    partial class frmErrorIdh
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHeslo = new System.Windows.Forms.Button();
            this.btnAno = new System.Windows.Forms.Button();
            this.btnNe = new System.Windows.Forms.Button();
            this.btnRegistrace = new System.Windows.Forms.Button();
            this.labLink = new System.Windows.Forms.LinkLabel();
            this.labError2 = new System.Windows.Forms.Label();
            this.labError = new System.Windows.Forms.Label();
            this.labError3 = new System.Windows.Forms.Label();
            this.panelZmena1 = new System.Windows.Forms.Panel();
            this.labZbyvaZmen = new System.Windows.Forms.Label();
            this.panelZmena0 = new System.Windows.Forms.Panel();
            this.btnAno2 = new System.Windows.Forms.Button();
            this.btnNe2 = new System.Windows.Forms.Button();
            this.labError5 = new System.Windows.Forms.Label();
            this.btnWeb = new System.Windows.Forms.Button();
            this.labError4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelZmena1.SuspendLayout();
            this.panelZmena0.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHeslo
            // 
            this.btnHeslo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHeslo.Location = new System.Drawing.Point(211, 84);
            this.btnHeslo.Name = "btnHeslo";
            this.btnHeslo.Size = new System.Drawing.Size(104, 24);
            this.btnHeslo.TabIndex = 16;
            this.btnHeslo.Text = "Změnit heslo";
            this.btnHeslo.Click += new System.EventHandler(this.btnHeslo_Click);
            // 
            // btnAno
            // 
            this.btnAno.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAno.Location = new System.Drawing.Point(163, 84);
            this.btnAno.Name = "btnAno";
            this.btnAno.Size = new System.Drawing.Size(40, 24);
            this.btnAno.TabIndex = 15;
            this.btnAno.Text = "Ano";
            this.btnAno.Click += new System.EventHandler(this.btnAno_Click);
            // 
            // btnNe
            // 
            this.btnNe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNe.Location = new System.Drawing.Point(115, 84);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(40, 24);
            this.btnNe.TabIndex = 14;
            this.btnNe.Text = "Ne";
            this.btnNe.Click += new System.EventHandler(this.btnNe_Click);
            // 
            // btnRegistrace
            // 
            this.btnRegistrace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRegistrace.Location = new System.Drawing.Point(3, 84);
            this.btnRegistrace.Name = "btnRegistrace";
            this.btnRegistrace.Size = new System.Drawing.Size(104, 24);
            this.btnRegistrace.TabIndex = 13;
            this.btnRegistrace.Text = "Nová registrace";
            this.btnRegistrace.Click += new System.EventHandler(this.btnRegistrace_Click);
            // 
            // labLink
            // 
            this.labLink.AutoSize = true;
            this.labLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labLink.LinkArea = new System.Windows.Forms.LinkArea(0, 17);
            this.labLink.LinkVisited = true;
            this.labLink.Location = new System.Drawing.Point(163, 121);
            this.labLink.Name = "labLink";
            this.labLink.Size = new System.Drawing.Size(147, 17);
            this.labLink.TabIndex = 12;
            this.labLink.TabStop = true;
            this.labLink.Text = "http://podpora.example";
            this.labLink.UseCompatibleTextRendering = true;
            this.labLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labLink_LinkClicked);
            // 
            // labError2
            // 
            this.labError2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labError2.ForeColor = System.Drawing.Color.Red;
            this.labError2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labError2.Location = new System.Drawing.Point(3, 41);
            this.labError2.Name = "labError2";
            this.labError2.Size = new System.Drawing.Size(312, 40);
            this.labError2.TabIndex = 11;
            this.labError2.Text = "Přejete si program i nadále používat na tomto počítačí, pod zadaným přístupovým " +
                "jménem, kontaktujte nás";
            // 
            // labError
            // 
            this.labError.BackColor = System.Drawing.Color.Transparent;
            this.labError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labError.Location = new System.Drawing.Point(3, 4);
            this.labError.Name = "labError";
            this.labError.Size = new System.Drawing.Size(312, 32);
            this.labError.TabIndex = 10;
            this.labError.Text = "Dané přístupové jméno pro program 365dní je již používáno na jiném počítači.";
            // 
            // labError3
            // 
            this.labError3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labError3.ForeColor = System.Drawing.Color.Red;
            this.labError3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labError3.Location = new System.Drawing.Point(3, 122);
            this.labError3.Name = "labError3";
            this.labError3.Size = new System.Drawing.Size(312, 18);
            this.labError3.TabIndex = 17;
            this.labError3.Text = "Kontakujte na adrese";
            // 
            // panelZmena1
            // 
            this.panelZmena1.Controls.Add(this.labLink);
            this.panelZmena1.Controls.Add(this.label1);
            this.panelZmena1.Controls.Add(this.labZbyvaZmen);
            this.panelZmena1.Controls.Add(this.labError);
            this.panelZmena1.Controls.Add(this.labError3);
            this.panelZmena1.Controls.Add(this.labError2);
            this.panelZmena1.Controls.Add(this.btnHeslo);
            this.panelZmena1.Controls.Add(this.btnAno);
            this.panelZmena1.Controls.Add(this.btnRegistrace);
            this.panelZmena1.Controls.Add(this.btnNe);
            this.panelZmena1.Location = new System.Drawing.Point(2, 3);
            this.panelZmena1.Name = "panelZmena1";
            this.panelZmena1.Size = new System.Drawing.Size(317, 188);
            this.panelZmena1.TabIndex = 18;
            // 
            // labZbyvaZmen
            // 
            this.labZbyvaZmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labZbyvaZmen.ForeColor = System.Drawing.Color.Red;
            this.labZbyvaZmen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labZbyvaZmen.Location = new System.Drawing.Point(4, 164);
            this.labZbyvaZmen.Name = "labZbyvaZmen";
            this.labZbyvaZmen.Size = new System.Drawing.Size(151, 18);
            this.labZbyvaZmen.TabIndex = 18;
            this.labZbyvaZmen.Text = "Kontakujte na adrese";
            // 
            // panelZmena0
            // 
            this.panelZmena0.Controls.Add(this.btnAno2);
            this.panelZmena0.Controls.Add(this.btnNe2);
            this.panelZmena0.Controls.Add(this.labError5);
            this.panelZmena0.Controls.Add(this.btnWeb);
            this.panelZmena0.Controls.Add(this.labError4);
            this.panelZmena0.Location = new System.Drawing.Point(325, 3);
            this.panelZmena0.Name = "panelZmena0";
            this.panelZmena0.Size = new System.Drawing.Size(317, 188);
            this.panelZmena0.TabIndex = 19;
            // 
            // btnAno2
            // 
            this.btnAno2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAno2.Location = new System.Drawing.Point(172, 105);
            this.btnAno2.Name = "btnAno2";
            this.btnAno2.Size = new System.Drawing.Size(40, 24);
            this.btnAno2.TabIndex = 22;
            this.btnAno2.Text = "Ano";
            this.btnAno2.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnNe2
            // 
            this.btnNe2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNe2.Location = new System.Drawing.Point(218, 105);
            this.btnNe2.Name = "btnNe2";
            this.btnNe2.Size = new System.Drawing.Size(40, 24);
            this.btnNe2.TabIndex = 21;
            this.btnNe2.Text = "Ne";
            this.btnNe2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labError5
            // 
            this.labError5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labError5.ForeColor = System.Drawing.Color.Red;
            this.labError5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labError5.Location = new System.Drawing.Point(21, 111);
            this.labError5.Name = "labError5";
            this.labError5.Size = new System.Drawing.Size(148, 18);
            this.labError5.TabIndex = 20;
            this.labError5.Text = "Problém jsem vyřešil";
            // 
            // btnWeb
            // 
            this.btnWeb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnWeb.Location = new System.Drawing.Point(6, 41);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new System.Drawing.Size(261, 42);
            this.btnWeb.TabIndex = 19;
            this.btnWeb.Text = "Nová registrace";
            this.btnWeb.Click += new System.EventHandler(this.btnWeb_Click);
            // 
            // labError4
            // 
            this.labError4.BackColor = System.Drawing.Color.Transparent;
            this.labError4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labError4.ForeColor = System.Drawing.Color.Red;
            this.labError4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labError4.Location = new System.Drawing.Point(3, 4);
            this.labError4.Name = "labError4";
            this.labError4.Size = new System.Drawing.Size(312, 32);
            this.labError4.TabIndex = 10;
            this.labError4.Text = "Dané přístupové jméno pro program 365dní je již používáno na jiném počítači.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(4, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 18);
            this.label1.TabIndex = 23;
            this.label1.Text = "Licenci lze odblokovat jejim prodloužením.";
            // 
            // frmErrorIdh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(665, 210);
            this.Controls.Add(this.panelZmena0);
            this.Controls.Add(this.panelZmena1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorIdh";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chyba autentifikace";
            this.Load += new System.EventHandler(this.frmErrorIdh_Load);
            this.panelZmena1.ResumeLayout(false);
            this.panelZmena1.PerformLayout();
            this.panelZmena0.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnHeslo;
        private System.Windows.Forms.Button btnAno;
        private System.Windows.Forms.Button btnNe;
        private System.Windows.Forms.Button btnRegistrace;
        private System.Windows.Forms.LinkLabel labLink;
        private System.Windows.Forms.Label labError2;
        private System.Windows.Forms.Label labError;
        private System.Windows.Forms.Label labError3;
        private System.Windows.Forms.Panel panelZmena1;
        private System.Windows.Forms.Label labZbyvaZmen;
        private System.Windows.Forms.Panel panelZmena0;
        private System.Windows.Forms.Label labError4;
        private System.Windows.Forms.Button btnWeb;
        private System.Windows.Forms.Label labError5;
        private System.Windows.Forms.Button btnAno2;
        private System.Windows.Forms.Button btnNe2;
        private System.Windows.Forms.Label label1;

    }
}
