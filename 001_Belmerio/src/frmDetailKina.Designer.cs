namespace Belmerio
{
  partial class frmDetailKina
  {
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailKina));
      this.btnKonec = new System.Windows.Forms.Button();
      this.labNazev = new System.Windows.Forms.Label();
      this.labNazevOriginal = new System.Windows.Forms.Label();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.btnDetailNaWWW = new System.Windows.Forms.ToolStripButton();
      this.btnDiskuze = new System.Windows.Forms.ToolStripButton();
      this.btnZavrit = new System.Windows.Forms.ToolStripButton();
      this.web = new System.Windows.Forms.WebBrowser();
      this.panelLinks = new System.Windows.Forms.FlowLayoutPanel();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnKonec
      // 
      this.btnKonec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnKonec.Location = new System.Drawing.Point(517, 119);
      this.btnKonec.Name = "btnKonec";
      this.btnKonec.Size = new System.Drawing.Size(108, 29);
      this.btnKonec.TabIndex = 60;
      this.btnKonec.Text = "button1";
      this.btnKonec.UseVisualStyleBackColor = true;
      this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
      // 
      // labNazev
      // 
      this.labNazev.BackColor = System.Drawing.Color.FromArgb(155, 206, 228);
      this.labNazev.Dock = System.Windows.Forms.DockStyle.Top;
      this.labNazev.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labNazev.Location = new System.Drawing.Point(0, 25);
      this.labNazev.Name = "labNazev";
      this.labNazev.Size = new System.Drawing.Size(775, 25);
      this.labNazev.TabIndex = 40;
      this.labNazev.Text = "Nadpis po5adu - Sex ve m2st2";
      this.labNazev.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // labNazevOriginal
      // 
      this.labNazevOriginal.BackColor = System.Drawing.Color.FromArgb(155, 206, 228);
      this.labNazevOriginal.Dock = System.Windows.Forms.DockStyle.Top;
      this.labNazevOriginal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labNazevOriginal.Location = new System.Drawing.Point(0, 50);
      this.labNazevOriginal.Name = "labNazevOriginal";
      this.labNazevOriginal.Size = new System.Drawing.Size(775, 25);
      this.labNazevOriginal.TabIndex = 74;
      this.labNazevOriginal.Text = "Nadpis po5adu - Sex ve m2st2";
      this.labNazevOriginal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.labNazevOriginal.Click += new System.EventHandler(this.label1_Click);
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.btnDetailNaWWW,
      this.btnDiskuze,
      this.btnZavrit});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(775, 25);
      this.toolStrip1.TabIndex = 75;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // btnDetailNaWWW
      // 
      this.btnDetailNaWWW.Image = ((System.Drawing.Image)(resources.GetObject("btnDetailNaWWW.Image")));
      this.btnDetailNaWWW.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDetailNaWWW.Name = "btnDetailNaWWW";
      this.btnDetailNaWWW.Size = new System.Drawing.Size(109, 22);
      this.btnDetailNaWWW.Text = "Detail na WWW";
      this.btnDetailNaWWW.Click += new System.EventHandler(this.btnDetailNaWWW_Click);
      // 
      // btnDiskuze
      // 
      this.btnDiskuze.Image = ((System.Drawing.Image)(resources.GetObject("btnDiskuze.Image")));
      this.btnDiskuze.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDiskuze.Name = "btnDiskuze";
      this.btnDiskuze.Size = new System.Drawing.Size(66, 22);
      this.btnDiskuze.Text = "diskuze";
      this.btnDiskuze.Click += new System.EventHandler(this.btnDiskuze_Click);
      // 
      // btnZavrit
      // 
      this.btnZavrit.Image = ((System.Drawing.Image)(resources.GetObject("btnZavrit.Image")));
      this.btnZavrit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnZavrit.Name = "btnZavrit";
      this.btnZavrit.Size = new System.Drawing.Size(57, 22);
      this.btnZavrit.Text = "Zavřít";
      this.btnZavrit.Click += new System.EventHandler(this.btnZavrit_Click);
      // 
      // web
      // 
      this.web.Dock = System.Windows.Forms.DockStyle.Fill;
      this.web.Location = new System.Drawing.Point(0, 97);
      this.web.MinimumSize = new System.Drawing.Size(20, 20);
      this.web.Name = "web";
      this.web.Size = new System.Drawing.Size(775, 465);
      this.web.TabIndex = 76;
      // 
      // panelLinks
      // 
      this.panelLinks.BackColor = System.Drawing.Color.FromArgb(155, 206, 228);
      this.panelLinks.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelLinks.Location = new System.Drawing.Point(0, 75);
      this.panelLinks.Name = "panelLinks";
      this.panelLinks.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.panelLinks.Size = new System.Drawing.Size(775, 22);
      this.panelLinks.TabIndex = 77;
      this.panelLinks.Visible = false;
      // 
      // frmDetailKina
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnKonec;
      this.ClientSize = new System.Drawing.Size(775, 562);
      this.Controls.Add(this.web);
      this.Controls.Add(this.panelLinks);
      this.Controls.Add(this.btnKonec);
      this.Controls.Add(this.labNazevOriginal);
      this.Controls.Add(this.labNazev);
      this.Controls.Add(this.toolStrip1);
      this.Name = "frmDetailKina";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "frmBase_Text";
      this.Load += new System.EventHandler(this.frmDetailKina_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button btnKonec;
    private System.Windows.Forms.Label labNazev;
    private System.Windows.Forms.Label labNazevOriginal;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton btnDetailNaWWW;
    private System.Windows.Forms.ToolStripButton btnDiskuze;
    private System.Windows.Forms.ToolStripButton btnZavrit;
    private System.Windows.Forms.WebBrowser web;
    private System.Windows.Forms.FlowLayoutPanel panelLinks;
  }
}
