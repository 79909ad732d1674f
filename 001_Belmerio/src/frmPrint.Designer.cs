namespace Belmerio
{
    partial class frmPrint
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
            this.labDatum = new System.Windows.Forms.Label();
            this.labCas = new System.Windows.Forms.Label();
            this.labTyp = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.cmbCas = new System.Windows.Forms.ComboBox();
            this.cmbTyp = new System.Windows.Forms.ComboBox();
            this.chcJenomPozor = new System.Windows.Forms.CheckBox();
            this.chcObrazky = new System.Windows.Forms.CheckBox();
            this.chcInfo = new System.Windows.Forms.CheckBox();
            this.chcTyp = new System.Windows.Forms.CheckBox();
            this.chcSTDZ = new System.Windows.Forms.CheckBox();
            this.chcShowView = new System.Windows.Forms.CheckBox();
            this.chcCisloKanalu = new System.Windows.Forms.CheckBox();
            this.chcZony = new System.Windows.Forms.CheckBox();
            this.rbSeznam = new System.Windows.Forms.RadioButton();
            this.rbSloupce = new System.Windows.Forms.RadioButton();
            this.chcVse = new System.Windows.Forms.CheckBox();
            this.lstStanice = new System.Windows.Forms.CheckedListBox();
            this.btnTisk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.webPrint = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // labDatum
            // 
            this.labDatum.Location = new System.Drawing.Point(12, 15);
            this.labDatum.Name = "labDatum";
            this.labDatum.Size = new System.Drawing.Size(85, 18);
            this.labDatum.TabIndex = 1;
            this.labDatum.Text = "labDatum";
            // 
            // labCas
            // 
            this.labCas.Location = new System.Drawing.Point(12, 42);
            this.labCas.Name = "labCas";
            this.labCas.Size = new System.Drawing.Size(85, 18);
            this.labCas.TabIndex = 2;
            this.labCas.Text = "labCas";
            // 
            // labTyp
            // 
            this.labTyp.Location = new System.Drawing.Point(12, 69);
            this.labTyp.Name = "labTyp";
            this.labTyp.Size = new System.Drawing.Size(85, 18);
            this.labTyp.TabIndex = 3;
            this.labTyp.Text = "labTyp";
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(100, 12);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(150, 20);
            this.dtpDatum.TabIndex = 4;
            // 
            // cmbCas
            // 
            this.cmbCas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCas.Location = new System.Drawing.Point(100, 39);
            this.cmbCas.Name = "cmbCas";
            this.cmbCas.Size = new System.Drawing.Size(150, 21);
            this.cmbCas.TabIndex = 5;
            // 
            // cmbTyp
            // 
            this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp.Location = new System.Drawing.Point(100, 66);
            this.cmbTyp.Name = "cmbTyp";
            this.cmbTyp.Size = new System.Drawing.Size(150, 21);
            this.cmbTyp.TabIndex = 6;
            // 
            // chcJenomPozor
            // 
            this.chcJenomPozor.Location = new System.Drawing.Point(12, 100);
            this.chcJenomPozor.Name = "chcJenomPozor";
            this.chcJenomPozor.Size = new System.Drawing.Size(290, 20);
            this.chcJenomPozor.TabIndex = 7;
            this.chcJenomPozor.Text = "chcJenomPozor";
            this.chcJenomPozor.UseVisualStyleBackColor = true;
            // 
            // chcObrazky
            // 
            this.chcObrazky.Checked = true;
            this.chcObrazky.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcObrazky.Location = new System.Drawing.Point(12, 123);
            this.chcObrazky.Name = "chcObrazky";
            this.chcObrazky.Size = new System.Drawing.Size(290, 20);
            this.chcObrazky.TabIndex = 8;
            this.chcObrazky.Text = "chcObrazky";
            this.chcObrazky.UseVisualStyleBackColor = true;
            // 
            // chcInfo
            // 
            this.chcInfo.Checked = true;
            this.chcInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcInfo.Location = new System.Drawing.Point(12, 146);
            this.chcInfo.Name = "chcInfo";
            this.chcInfo.Size = new System.Drawing.Size(290, 20);
            this.chcInfo.TabIndex = 9;
            this.chcInfo.Text = "chcInfo";
            this.chcInfo.UseVisualStyleBackColor = true;
            // 
            // chcTyp
            // 
            this.chcTyp.Checked = true;
            this.chcTyp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcTyp.Location = new System.Drawing.Point(12, 169);
            this.chcTyp.Name = "chcTyp";
            this.chcTyp.Size = new System.Drawing.Size(290, 20);
            this.chcTyp.TabIndex = 10;
            this.chcTyp.Text = "chcTyp";
            this.chcTyp.UseVisualStyleBackColor = true;
            // 
            // chcSTDZ
            // 
            this.chcSTDZ.Checked = true;
            this.chcSTDZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcSTDZ.Location = new System.Drawing.Point(12, 192);
            this.chcSTDZ.Name = "chcSTDZ";
            this.chcSTDZ.Size = new System.Drawing.Size(290, 20);
            this.chcSTDZ.TabIndex = 11;
            this.chcSTDZ.Text = "chcSTDZ";
            this.chcSTDZ.UseVisualStyleBackColor = true;
            // 
            // chcShowView
            // 
            this.chcShowView.Checked = true;
            this.chcShowView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcShowView.Location = new System.Drawing.Point(12, 215);
            this.chcShowView.Name = "chcShowView";
            this.chcShowView.Size = new System.Drawing.Size(290, 20);
            this.chcShowView.TabIndex = 12;
            this.chcShowView.Text = "chcShowView";
            this.chcShowView.UseVisualStyleBackColor = true;
            // 
            // chcCisloKanalu
            // 
            this.chcCisloKanalu.Checked = true;
            this.chcCisloKanalu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcCisloKanalu.Location = new System.Drawing.Point(12, 238);
            this.chcCisloKanalu.Name = "chcCisloKanalu";
            this.chcCisloKanalu.Size = new System.Drawing.Size(290, 20);
            this.chcCisloKanalu.TabIndex = 13;
            this.chcCisloKanalu.Text = "chcCisloKanalu";
            this.chcCisloKanalu.UseVisualStyleBackColor = true;
            // 
            // chcZony
            // 
            this.chcZony.Checked = true;
            this.chcZony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcZony.Location = new System.Drawing.Point(12, 261);
            this.chcZony.Name = "chcZony";
            this.chcZony.Size = new System.Drawing.Size(290, 20);
            this.chcZony.TabIndex = 14;
            this.chcZony.Text = "chcZony";
            this.chcZony.UseVisualStyleBackColor = true;
            // 
            // rbSeznam
            // 
            this.rbSeznam.Location = new System.Drawing.Point(12, 294);
            this.rbSeznam.Name = "rbSeznam";
            this.rbSeznam.Size = new System.Drawing.Size(290, 20);
            this.rbSeznam.TabIndex = 15;
            this.rbSeznam.TabStop = true;
            this.rbSeznam.Text = "rbSeznam";
            this.rbSeznam.UseVisualStyleBackColor = true;
            // 
            // rbSloupce
            // 
            this.rbSloupce.Checked = true;
            this.rbSloupce.Location = new System.Drawing.Point(12, 317);
            this.rbSloupce.Name = "rbSloupce";
            this.rbSloupce.Size = new System.Drawing.Size(290, 20);
            this.rbSloupce.TabIndex = 16;
            this.rbSloupce.TabStop = true;
            this.rbSloupce.Text = "rbSloupce";
            this.rbSloupce.UseVisualStyleBackColor = true;
            // 
            // chcVse
            // 
            this.chcVse.Location = new System.Drawing.Point(320, 12);
            this.chcVse.Name = "chcVse";
            this.chcVse.Size = new System.Drawing.Size(200, 20);
            this.chcVse.TabIndex = 17;
            this.chcVse.Text = "chcVse";
            this.chcVse.UseVisualStyleBackColor = true;
            this.chcVse.CheckedChanged += new System.EventHandler(this.chcVse_CheckedChanged);
            // 
            // lstStanice
            // 
            this.lstStanice.CheckOnClick = true;
            this.lstStanice.Location = new System.Drawing.Point(320, 36);
            this.lstStanice.Name = "lstStanice";
            this.lstStanice.Size = new System.Drawing.Size(200, 304);
            this.lstStanice.TabIndex = 18;
            // 
            // btnTisk
            // 
            this.btnTisk.Location = new System.Drawing.Point(358, 352);
            this.btnTisk.Name = "btnTisk";
            this.btnTisk.Size = new System.Drawing.Size(80, 23);
            this.btnTisk.TabIndex = 19;
            this.btnTisk.Text = "btnTisk";
            this.btnTisk.UseVisualStyleBackColor = true;
            this.btnTisk.Click += new System.EventHandler(this.btnTisk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // webPrint
            // 
            this.webPrint.Location = new System.Drawing.Point(0, 0);
            this.webPrint.Name = "webPrint";
            this.webPrint.Size = new System.Drawing.Size(20, 20);
            this.webPrint.TabIndex = 21;
            this.webPrint.Visible = false;
            this.webPrint.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webPrint_DocumentCompleted);
            // 
            // frmPrint
            // 
            this.AcceptButton = this.btnTisk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 387);
            this.Controls.Add(this.webPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnTisk);
            this.Controls.Add(this.lstStanice);
            this.Controls.Add(this.chcVse);
            this.Controls.Add(this.rbSloupce);
            this.Controls.Add(this.rbSeznam);
            this.Controls.Add(this.chcZony);
            this.Controls.Add(this.chcCisloKanalu);
            this.Controls.Add(this.chcShowView);
            this.Controls.Add(this.chcSTDZ);
            this.Controls.Add(this.chcTyp);
            this.Controls.Add(this.chcInfo);
            this.Controls.Add(this.chcObrazky);
            this.Controls.Add(this.chcJenomPozor);
            this.Controls.Add(this.cmbTyp);
            this.Controls.Add(this.cmbCas);
            this.Controls.Add(this.dtpDatum);
            this.Controls.Add(this.labTyp);
            this.Controls.Add(this.labCas);
            this.Controls.Add(this.labDatum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmPrint_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labDatum;
        private System.Windows.Forms.Label labCas;
        private System.Windows.Forms.Label labTyp;
        public System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.ComboBox cmbCas;
        private System.Windows.Forms.ComboBox cmbTyp;
        public System.Windows.Forms.CheckBox chcJenomPozor;
        private System.Windows.Forms.CheckBox chcObrazky;
        private System.Windows.Forms.CheckBox chcInfo;
        private System.Windows.Forms.CheckBox chcTyp;
        private System.Windows.Forms.CheckBox chcSTDZ;
        private System.Windows.Forms.CheckBox chcShowView;
        private System.Windows.Forms.CheckBox chcCisloKanalu;
        private System.Windows.Forms.CheckBox chcZony;
        public System.Windows.Forms.RadioButton rbSeznam;
        public System.Windows.Forms.RadioButton rbSloupce;
        private System.Windows.Forms.CheckBox chcVse;
        public System.Windows.Forms.CheckedListBox lstStanice;
        public System.Windows.Forms.Button btnTisk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.WebBrowser webPrint;
    }
}
