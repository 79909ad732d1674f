namespace Belmerio
{
    partial class frmPravidelne
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The borrowed search form lent its input panel only.
            if (disposing && hledej != null) hledej.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelInput = new System.Windows.Forms.Panel();
            this.btnSave = new Belmerio.Controls.cButton();
            this.btnDelete = new Belmerio.Controls.cButton();
            this.btnCancel = new Belmerio.Controls.cButton();
            this.labPozor1 = new Belmerio.Controls.cLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtMinutPredem = new System.Windows.Forms.TextBox();
            this.labPozor2 = new Belmerio.Controls.cLabel();
            this.SuspendLayout();
            // 
            // panelInput
            // 
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(476, 171);
            this.panelInput.TabIndex = 105;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 204);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 106;
            this.btnSave.Text = "Uložit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(191, 204);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 107;
            this.btnDelete.Text = "Smazat";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(272, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 108;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labPozor1
            // 
            this.labPozor1.AutoSize = true;
            this.labPozor1.Location = new System.Drawing.Point(13, 178);
            this.labPozor1.Name = "labPozor1";
            this.labPozor1.Size = new System.Drawing.Size(103, 13);
            this.labPozor1.TabIndex = 109;
            this.labPozor1.Text = "Upozornit na pořady";
            // 
            // txtMinutPredem
            // 
            this.txtMinutPredem.Location = new System.Drawing.Point(122, 175);
            this.txtMinutPredem.Name = "txtMinutPredem";
            this.txtMinutPredem.Size = new System.Drawing.Size(43, 20);
            this.txtMinutPredem.TabIndex = 110;
            this.txtMinutPredem.TextChanged += new System.EventHandler(this.txtMinutPredem_TextChanged);
            // 
            // labPozor2
            // 
            this.labPozor2.AutoSize = true;
            this.labPozor2.Location = new System.Drawing.Point(171, 178);
            this.labPozor2.Name = "labPozor2";
            this.labPozor2.Size = new System.Drawing.Size(106, 13);
            this.labPozor2.TabIndex = 111;
            this.labPozor2.Text = "minut před vysíláním";
            // 
            // frmPravidelne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(483, 239);
            this.Controls.Add(this.labPozor2);
            this.Controls.Add(this.txtMinutPredem);
            this.Controls.Add(this.labPozor1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPravidelne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmPravidelne_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Panel panelInput;
        private Belmerio.Controls.cButton btnSave;
        private Belmerio.Controls.cButton btnDelete;
        private Belmerio.Controls.cButton btnCancel;
        private Belmerio.Controls.cLabel labPozor1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtMinutPredem;
        private Belmerio.Controls.cLabel labPozor2;
    }
}
