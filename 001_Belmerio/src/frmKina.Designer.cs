namespace Belmerio
{
    partial class frmKina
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKina));
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProgramProgram = new System.Windows.Forms.ToolStripButton();
            this.btnProgramDivadla = new System.Windows.Forms.ToolStripButton();
            this.btnProgramHledej = new System.Windows.Forms.ToolStripButton();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.panelCekej = new System.Windows.Forms.Panel();
            this.progresStav = new System.Windows.Forms.ProgressBar();
            this.labNacitam = new System.Windows.Forms.Label();
            this.web = new Belmerio.Controls.cBrowser();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.btnSearchClose = new System.Windows.Forms.Button();
            this.btnHledej = new System.Windows.Forms.Button();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtOsoba = new System.Windows.Forms.TextBox();
            this.labOsobu = new System.Windows.Forms.Label();
            this.labDatumDo = new System.Windows.Forms.Label();
            this.labDatumOd = new System.Windows.Forms.Label();
            this.chcPopis = new System.Windows.Forms.CheckBox();
            this.chcNazev = new System.Windows.Forms.CheckBox();
            this.labHledanyText = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.item_SelectDatum = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.item_selectTypFilmu = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonRozbalit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSbalit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.panelHledej = new System.Windows.Forms.Panel();
            this.panelModule.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panelProgram.SuspendLayout();
            this.panelCekej.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.panelHledej);
            this.panelModule.Controls.Add(this.panelProgram);
            this.panelModule.Controls.Add(this.toolStrip3);
            this.panelModule.Size = new System.Drawing.Size(1011, 514);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.btnProgramProgram,
            this.btnProgramDivadla,
            this.btnProgramHledej});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1011, 25);
            this.toolStrip3.TabIndex = 27;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnProgramProgram
            // 
            this.btnProgramProgram.Checked = true;
            this.btnProgramProgram.CheckOnClick = true;
            this.btnProgramProgram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnProgramProgram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramProgram.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnProgramProgram.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramProgram.Image")));
            this.btnProgramProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramProgram.Name = "btnProgramProgram";
            this.btnProgramProgram.Size = new System.Drawing.Size(34, 22);
            this.btnProgramProgram.Text = "Kina";
            this.btnProgramProgram.Click += new System.EventHandler(this.btnProgramProgram_Click);
            // 
            // btnProgramDivadla
            // 
            this.btnProgramDivadla.CheckOnClick = true;
            this.btnProgramDivadla.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramDivadla.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnProgramDivadla.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramDivadla.Image")));
            this.btnProgramDivadla.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramDivadla.Name = "btnProgramDivadla";
            this.btnProgramDivadla.Size = new System.Drawing.Size(50, 22);
            this.btnProgramDivadla.Text = "Divadla";
            this.btnProgramDivadla.Click += new System.EventHandler(this.btnProgramDivadla_Click);
            // 
            // btnProgramHledej
            // 
            this.btnProgramHledej.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnProgramHledej.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramHledej.Image")));
            this.btnProgramHledej.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnProgramHledej.Name = "btnProgramHledej";
            this.btnProgramHledej.Size = new System.Drawing.Size(75, 22);
            this.btnProgramHledej.Text = "Vyhledávání";
            this.btnProgramHledej.Visible = false;
            this.btnProgramHledej.Click += new System.EventHandler(this.btnProgramHledej_Click);
            // 
            // panelProgram
            // 
            this.panelProgram.Controls.Add(this.panelCekej);
            this.panelProgram.Controls.Add(this.web);
            this.panelProgram.Controls.Add(this.panelSearch);
            this.panelProgram.Controls.Add(this.toolStrip1);
            this.panelProgram.Location = new System.Drawing.Point(12, 42);
            this.panelProgram.Name = "panelProgram";
            this.panelProgram.Size = new System.Drawing.Size(698, 321);
            this.panelProgram.TabIndex = 28;
            // 
            // panelCekej
            // 
            this.panelCekej.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(215)))), ((int)(((byte)(239)))));
            this.panelCekej.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCekej.Controls.Add(this.progresStav);
            this.panelCekej.Controls.Add(this.labNacitam);
            this.panelCekej.Location = new System.Drawing.Point(20, 120);
            this.panelCekej.Name = "panelCekej";
            this.panelCekej.Size = new System.Drawing.Size(382, 62);
            this.panelCekej.TabIndex = 22;
            this.panelCekej.Visible = false;
            // 
            // progresStav
            // 
            this.progresStav.Location = new System.Drawing.Point(3, 32);
            this.progresStav.Name = "progresStav";
            this.progresStav.Size = new System.Drawing.Size(374, 16);
            this.progresStav.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progresStav.TabIndex = 21;
            this.progresStav.UseWaitCursor = true;
            this.progresStav.Value = 12;
            // 
            // labNacitam
            // 
            this.labNacitam.AutoSize = true;
            this.labNacitam.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNacitam.Location = new System.Drawing.Point(64, 9);
            this.labNacitam.Name = "labNacitam";
            this.labNacitam.Size = new System.Drawing.Size(122, 18);
            this.labNacitam.TabIndex = 22;
            this.labNacitam.Text = "Čekejte prosím";
            // 
            // web
            // 
            this.web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web.Location = new System.Drawing.Point(0, 111);
            this.web.MinimumSize = new System.Drawing.Size(20, 20);
            this.web.Name = "web";
            this.web.ScriptErrorsSuppressed = true;
            this.web.Size = new System.Drawing.Size(698, 210);
            this.web.TabIndex = 30;
            this.web.WebBrowserShortcutsEnabled = false;
            this.web.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.web_Navigating);
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.panelSearch.Controls.Add(this.btnSearchClose);
            this.panelSearch.Controls.Add(this.btnHledej);
            this.panelSearch.Controls.Add(this.txtDatumDo);
            this.panelSearch.Controls.Add(this.txtDatumOd);
            this.panelSearch.Controls.Add(this.txtText);
            this.panelSearch.Controls.Add(this.txtOsoba);
            this.panelSearch.Controls.Add(this.labOsobu);
            this.panelSearch.Controls.Add(this.labDatumDo);
            this.panelSearch.Controls.Add(this.labDatumOd);
            this.panelSearch.Controls.Add(this.chcPopis);
            this.panelSearch.Controls.Add(this.chcNazev);
            this.panelSearch.Controls.Add(this.labHledanyText);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 25);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(698, 86);
            this.panelSearch.TabIndex = 30;
            this.panelSearch.Visible = false;
            // 
            // btnSearchClose
            // 
            this.btnSearchClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearchClose.Location = new System.Drawing.Point(430, 48);
            this.btnSearchClose.Name = "btnSearchClose";
            this.btnSearchClose.Size = new System.Drawing.Size(22, 26);
            this.btnSearchClose.TabIndex = 507;
            this.btnSearchClose.Text = "X";
            this.btnSearchClose.UseVisualStyleBackColor = true;
            this.btnSearchClose.Click += new System.EventHandler(this.btnSearchClose_Click);
            // 
            // btnHledej
            // 
            this.btnHledej.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHledej.Location = new System.Drawing.Point(360, 48);
            this.btnHledej.Name = "btnHledej";
            this.btnHledej.Size = new System.Drawing.Size(64, 26);
            this.btnHledej.TabIndex = 506;
            this.btnHledej.Text = "Hledej";
            this.btnHledej.UseVisualStyleBackColor = true;
            this.btnHledej.Click += new System.EventHandler(this.btnHledej_Click);
            // 
            // txtDatumDo
            // 
            this.txtDatumDo.Location = new System.Drawing.Point(219, 52);
            this.txtDatumDo.MaxLength = 20;
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.Size = new System.Drawing.Size(76, 20);
            this.txtDatumDo.TabIndex = 505;
            this.txtDatumDo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.Location = new System.Drawing.Point(72, 51);
            this.txtDatumOd.MaxLength = 20;
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.Size = new System.Drawing.Size(76, 20);
            this.txtDatumOd.TabIndex = 504;
            this.txtDatumOd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(16, 25);
            this.txtText.MaxLength = 200;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(279, 20);
            this.txtText.TabIndex = 502;
            this.txtText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            this.txtText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtText_KeyPress);
            // 
            // txtOsoba
            // 
            this.txtOsoba.Location = new System.Drawing.Point(301, 25);
            this.txtOsoba.MaxLength = 20;
            this.txtOsoba.Name = "txtOsoba";
            this.txtOsoba.Size = new System.Drawing.Size(123, 20);
            this.txtOsoba.TabIndex = 503;
            this.txtOsoba.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            // 
            // labOsobu
            // 
            this.labOsobu.AutoSize = true;
            this.labOsobu.Location = new System.Drawing.Point(298, 9);
            this.labOsobu.Name = "labOsobu";
            this.labOsobu.Size = new System.Drawing.Size(39, 13);
            this.labOsobu.TabIndex = 62;
            this.labOsobu.Text = "osobu:";
            // 
            // labDatumDo
            // 
            this.labDatumDo.AutoSize = true;
            this.labDatumDo.Location = new System.Drawing.Point(162, 55);
            this.labDatumDo.Name = "labDatumDo";
            this.labDatumDo.Size = new System.Drawing.Size(54, 13);
            this.labDatumDo.TabIndex = 60;
            this.labDatumDo.Text = "datum do:";
            // 
            // labDatumOd
            // 
            this.labDatumOd.AutoSize = true;
            this.labDatumOd.Location = new System.Drawing.Point(16, 55);
            this.labDatumOd.Name = "labDatumOd";
            this.labDatumOd.Size = new System.Drawing.Size(54, 13);
            this.labDatumOd.TabIndex = 59;
            this.labDatumOd.Text = "datum od:";
            // 
            // chcPopis
            // 
            this.chcPopis.AutoSize = true;
            this.chcPopis.Location = new System.Drawing.Point(159, 7);
            this.chcPopis.Name = "chcPopis";
            this.chcPopis.Size = new System.Drawing.Size(57, 17);
            this.chcPopis.TabIndex = 501;
            this.chcPopis.Text = "popisu";
            this.chcPopis.UseVisualStyleBackColor = true;
            // 
            // chcNazev
            // 
            this.chcNazev.AutoSize = true;
            this.chcNazev.Checked = true;
            this.chcNazev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcNazev.Location = new System.Drawing.Point(86, 7);
            this.chcNazev.Name = "chcNazev";
            this.chcNazev.Size = new System.Drawing.Size(55, 17);
            this.chcNazev.TabIndex = 500;
            this.chcNazev.Text = "název";
            this.chcNazev.UseVisualStyleBackColor = true;
            // 
            // labHledanyText
            // 
            this.labHledanyText.AutoSize = true;
            this.labHledanyText.Location = new System.Drawing.Point(13, 9);
            this.labHledanyText.Name = "labHledanyText";
            this.labHledanyText.Size = new System.Drawing.Size(67, 13);
            this.labHledanyText.TabIndex = 53;
            this.labHledanyText.Text = "hledaný text:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.item_SelectDatum,
            this.toolStripLabel2,
            this.item_selectTypFilmu,
            this.toolStripButtonRozbalit,
            this.toolStripButtonSbalit,
            this.toolStripButtonSearch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(698, 25);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(69, 22);
            this.toolStripLabel1.Text = "Program na";
            // 
            // item_SelectDatum
            // 
            this.item_SelectDatum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.item_SelectDatum.Name = "item_SelectDatum";
            this.item_SelectDatum.Size = new System.Drawing.Size(150, 25);
            this.item_SelectDatum.SelectedIndexChanged += new System.EventHandler(this.item_SelectDatum_SelectedIndexChanged);
            this.item_SelectDatum.Click += new System.EventHandler(this.item_SelectDatum_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(33, 22);
            this.toolStripLabel2.Text = "  Typ";
            // 
            // item_selectTypFilmu
            // 
            this.item_selectTypFilmu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.item_selectTypFilmu.Name = "item_selectTypFilmu";
            this.item_selectTypFilmu.Size = new System.Drawing.Size(121, 25);
            this.item_selectTypFilmu.SelectedIndexChanged += new System.EventHandler(this.item_selectTypFilmu_SelectedIndexChanged);
            // 
            // toolStripButtonRozbalit
            // 
            this.toolStripButtonRozbalit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRozbalit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRozbalit.Image")));
            this.toolStripButtonRozbalit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRozbalit.Name = "toolStripButtonRozbalit";
            this.toolStripButtonRozbalit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRozbalit.Text = "toolStripButton1";
            this.toolStripButtonRozbalit.Click += new System.EventHandler(this.toolStripButtonRozbalit_Click);
            // 
            // toolStripButtonSbalit
            // 
            this.toolStripButtonSbalit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSbalit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSbalit.Image")));
            this.toolStripButtonSbalit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSbalit.Name = "toolStripButtonSbalit";
            this.toolStripButtonSbalit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSbalit.Text = "toolStripButton1";
            this.toolStripButtonSbalit.Click += new System.EventHandler(this.toolStripButtonSbalit_Click);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.CheckOnClick = true;
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(75, 22);
            this.toolStripButtonSearch.Text = "Vyhledávání";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // panelHledej
            // 
            this.panelHledej.BackColor = System.Drawing.SystemColors.Control;
            this.panelHledej.Location = new System.Drawing.Point(752, 92);
            this.panelHledej.Name = "panelHledej";
            this.panelHledej.Size = new System.Drawing.Size(221, 387);
            this.panelHledej.TabIndex = 29;
            // 
            // frmKina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1011, 514);
            this.Name = "frmKina";
            this.Text = "frmModulBase_Text";
            this.Load += new System.EventHandler(this.frmKina_Load);
            this.panelModule.ResumeLayout(false);
            this.panelModule.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panelProgram.ResumeLayout(false);
            this.panelProgram.PerformLayout();
            this.panelCekej.ResumeLayout(false);
            this.panelCekej.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHledej;
        private System.Windows.Forms.Panel panelProgram;
        private System.Windows.Forms.Panel panelCekej;
        private System.Windows.Forms.ProgressBar progresStav;
        private System.Windows.Forms.Label labNacitam;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox item_SelectDatum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox item_selectTypFilmu;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnProgramProgram;
        private System.Windows.Forms.ToolStripButton btnProgramHledej;
        private System.Windows.Forms.ToolStripButton toolStripButtonRozbalit;
        private System.Windows.Forms.ToolStripButton toolStripButtonSbalit;
        private System.Windows.Forms.ToolStripButton btnProgramDivadla;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.TextBox txtDatumDo;
        private System.Windows.Forms.TextBox txtDatumOd;
        public System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.TextBox txtOsoba;
        private System.Windows.Forms.Label labOsobu;
        private System.Windows.Forms.Label labDatumDo;
        private System.Windows.Forms.Label labDatumOd;
        public System.Windows.Forms.CheckBox chcPopis;
        public System.Windows.Forms.CheckBox chcNazev;
        private System.Windows.Forms.Label labHledanyText;
        private System.Windows.Forms.Button btnHledej;
        private System.Windows.Forms.Button btnSearchClose;
        public Belmerio.Controls.cBrowser web;
    }
}
