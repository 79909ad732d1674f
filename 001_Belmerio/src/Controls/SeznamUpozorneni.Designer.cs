namespace Belmerio.Controls
{
    partial class SeznamUpozorneni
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridUpozorneni = new System.Windows.Forms.DataGridView();
            this.datum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkUpozorneni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnDelAll = new Belmerio.Controls.cButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpozorneni)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUpozorneni
            // 
            this.gridUpozorneni.AllowUserToAddRows = false;
            this.gridUpozorneni.AllowUserToDeleteRows = false;
            this.gridUpozorneni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridUpozorneni.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridUpozorneni.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridUpozorneni.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gridUpozorneni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUpozorneni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datum,
            this.typ,
            this.pkUpozorneni,
            this.SMS,
            this.btnDelete});
            this.gridUpozorneni.Location = new System.Drawing.Point(0, 0);
            this.gridUpozorneni.Name = "gridUpozorneni";
            this.gridUpozorneni.RowHeadersVisible = false;
            this.gridUpozorneni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUpozorneni.ShowCellErrors = false;
            this.gridUpozorneni.ShowCellToolTips = false;
            this.gridUpozorneni.ShowEditingIcon = false;
            this.gridUpozorneni.ShowRowErrors = false;
            this.gridUpozorneni.Size = new System.Drawing.Size(313, 169);
            this.gridUpozorneni.TabIndex = 102;
            this.gridUpozorneni.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridUpozorneni_CellClick);
            // 
            // datum
            // 
            this.datum.DataPropertyName = "Date";
            dataGridViewCellStyle1.Format = "g";
            dataGridViewCellStyle1.NullValue = null;
            this.datum.DefaultCellStyle = dataGridViewCellStyle1;
            this.datum.Frozen = true;
            this.datum.HeaderText = "Upozornit v";
            this.datum.Name = "datum";
            this.datum.ReadOnly = true;
            // 
            // typ
            // 
            this.typ.DataPropertyName = "TypString";
            this.typ.HeaderText = "typ";
            this.typ.Name = "typ";
            this.typ.ReadOnly = true;
            this.typ.Width = 75;
            // 
            // pkUpozorneni
            // 
            this.pkUpozorneni.DataPropertyName = "pkUpozorneni";
            this.pkUpozorneni.HeaderText = "pkUpozorneni";
            this.pkUpozorneni.Name = "pkUpozorneni";
            this.pkUpozorneni.Visible = false;
            // 
            // SMS
            // 
            this.SMS.DataPropertyName = "PhoneNumber";
            this.SMS.HeaderText = "SMS";
            this.SMS.Name = "SMS";
            this.SMS.Width = 80;
            // 
            // btnDelete
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "X";
            this.btnDelete.DefaultCellStyle = dataGridViewCellStyle2;
            this.btnDelete.HeaderText = "";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "X";
            this.btnDelete.ToolTipText = "Smazat položku";
            this.btnDelete.Width = 40;
            // 
            // btnDelAll
            // 
            this.btnDelAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelAll.Location = new System.Drawing.Point(4, 173);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(306, 23);
            this.btnDelAll.TabIndex = 103;
            this.btnDelAll.Text = "frmNastavUpozorneni_btnDelAll";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // SeznamUpozorneni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelAll);
            this.Controls.Add(this.gridUpozorneni);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SeznamUpozorneni";
            this.Size = new System.Drawing.Size(313, 201);
            this.Load += new System.EventHandler(this.SeznamUpozorneni_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpozorneni)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView gridUpozorneni;
        private cButton btnDelAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn datum;
        private System.Windows.Forms.DataGridViewTextBoxColumn typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkUpozorneni;
        private System.Windows.Forms.DataGridViewTextBoxColumn SMS;
        private System.Windows.Forms.DataGridViewButtonColumn btnDelete;
    }
}
