/*
 * Module form that lists the regular alert rules in a grid and lets the user delete, open, edit or
 * run each rule. Both constructors translate the visible texts through cApp.Lang and show the
 * rules panel. The Load handler is empty, so the grid stays empty until the owner calls LoadData,
 * which binds the "upozorneni" table from cApp.Data. Cell clicks, double-clicks and the link hand
 * work to cApp.Data, to a frmPravidelne dialog or to the main form through RefMain. The
 * parameterless constructor does not assign RefMain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Belmerio.forms.Modules
{
    public class frmUpozorneni : frmModulBase
    {
        /// <summary>
        /// Designer sets this toolbar to hidden, so its two buttons are unreachable unless it is
        /// shown elsewhere.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPravidelne;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton btnRucni;
        private System.Windows.Forms.Panel panelRucni;
        private System.Windows.Forms.Panel panelPravidelne;
        private System.Windows.Forms.Label labSeznamPraviel;
        public System.Windows.Forms.DataGridView gridUpozorneni;
        private System.Windows.Forms.LinkLabel linkNew;
        /// <summary>
        /// Hidden column that holds each row's rule key, which every click and double-click handler
        /// reads and parses as an int.
        /// </summary>
        private DataGridViewTextBoxColumn pkPravidelneUpozorneni;
        private DataGridViewTextBoxColumn SearchText;
        private DataGridViewCheckBoxColumn InName;
        private DataGridViewCheckBoxColumn InInfo1;
        private DataGridViewCheckBoxColumn InInfo2;
        private DataGridViewTextBoxColumn Minuty;
        private DataGridViewTextBoxColumn TypPoradu;
        private DataGridViewTextBoxColumn Stanice;
        private DataGridViewTextBoxColumn pkUpozorneni;
        /// <summary>
        /// Unbound button column: with no DataPropertyName, each cell shows its
        /// DefaultCellStyle.NullValue as the caption.
        /// </summary>
        private DataGridViewButtonColumn btnSearchResult;
        /// <summary>
        /// Unbound button column whose caption comes from NullValue; clicking it deletes the row's
        /// rule.
        /// </summary>
        private DataGridViewButtonColumn btnDelete;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpozorneni));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPravidelne = new System.Windows.Forms.ToolStripButton();
            this.btnRucni = new System.Windows.Forms.ToolStripButton();
            this.panelRucni = new System.Windows.Forms.Panel();
            this.panelPravidelne = new System.Windows.Forms.Panel();
            this.linkNew = new System.Windows.Forms.LinkLabel();
            this.gridUpozorneni = new System.Windows.Forms.DataGridView();
            this.labSeznamPraviel = new System.Windows.Forms.Label();
            this.pkPravidelneUpozorneni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SearchText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InName = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InInfo1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InInfo2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Minuty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypPoradu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stanice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkUpozorneni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearchResult = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panelModule.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelPravidelne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpozorneni)).BeginInit();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.panelPravidelne);
            this.panelModule.Controls.Add(this.panelRucni);
            this.panelModule.Controls.Add(this.toolStrip1);
            this.panelModule.Size = new System.Drawing.Size(1106, 494);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPravidelne,
            this.btnRucni});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(722, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // btnPravidelne
            // 
            this.btnPravidelne.Checked = true;
            this.btnPravidelne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnPravidelne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPravidelne.Image = ((System.Drawing.Image)(resources.GetObject("btnPravidelne.Image")));
            this.btnPravidelne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPravidelne.Name = "btnPravidelne";
            this.btnPravidelne.Size = new System.Drawing.Size(106, 22);
            this.btnPravidelne.Text = "Pravidelné pořady";
            this.btnPravidelne.Click += new System.EventHandler(this.btnPravidelne_Click);
            // 
            // btnRucni
            // 
            this.btnRucni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRucni.Image = ((System.Drawing.Image)(resources.GetObject("btnRucni.Image")));
            this.btnRucni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRucni.Name = "btnRucni";
            this.btnRucni.Size = new System.Drawing.Size(146, 22);
            this.btnRucni.Text = "Ručně nastavené pořady  ";
            this.btnRucni.Click += new System.EventHandler(this.btnRucni_Click);
            // 
            // panelRucni
            // 
            this.panelRucni.Location = new System.Drawing.Point(384, 466);
            this.panelRucni.Name = "panelRucni";
            this.panelRucni.Size = new System.Drawing.Size(356, 350);
            this.panelRucni.TabIndex = 2;
            // 
            // panelPravidelne
            // 
            this.panelPravidelne.Controls.Add(this.linkNew);
            this.panelPravidelne.Controls.Add(this.gridUpozorneni);
            this.panelPravidelne.Controls.Add(this.labSeznamPraviel);
            this.panelPravidelne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPravidelne.Location = new System.Drawing.Point(0, 0);
            this.panelPravidelne.Name = "panelPravidelne";
            this.panelPravidelne.Size = new System.Drawing.Size(1106, 494);
            this.panelPravidelne.TabIndex = 3;
            // 
            // linkNew
            // 
            this.linkNew.AutoSize = true;
            this.linkNew.Location = new System.Drawing.Point(210, 8);
            this.linkNew.Name = "linkNew";
            this.linkNew.Size = new System.Drawing.Size(327, 13);
            this.linkNew.TabIndex = 104;
            this.linkNew.TabStop = true;
            this.linkNew.Text = "Nové pravidelné upozornění vytvoříte prostřednictvím vyhledávání";
            this.linkNew.Visible = false;
            this.linkNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNew_LinkClicked);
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
            this.pkPravidelneUpozorneni,
            this.SearchText,
            this.InName,
            this.InInfo1,
            this.InInfo2,
            this.Minuty,
            this.TypPoradu,
            this.Stanice,
            this.pkUpozorneni,
            this.btnSearchResult,
            this.btnDelete});
            this.gridUpozorneni.Location = new System.Drawing.Point(3, 25);
            this.gridUpozorneni.Name = "gridUpozorneni";
            this.gridUpozorneni.ReadOnly = true;
            this.gridUpozorneni.RowHeadersVisible = false;
            this.gridUpozorneni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridUpozorneni.ShowCellErrors = false;
            this.gridUpozorneni.ShowCellToolTips = false;
            this.gridUpozorneni.ShowEditingIcon = false;
            this.gridUpozorneni.ShowRowErrors = false;
            this.gridUpozorneni.Size = new System.Drawing.Size(1100, 466);
            this.gridUpozorneni.TabIndex = 103;
            this.gridUpozorneni.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridUpozorneni_MouseDoubleClick);
            this.gridUpozorneni.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridUpozorneni_CellClick);
            // 
            // labSeznamPraviel
            // 
            this.labSeznamPraviel.AutoSize = true;
            this.labSeznamPraviel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSeznamPraviel.Location = new System.Drawing.Point(4, 9);
            this.labSeznamPraviel.Name = "labSeznamPraviel";
            this.labSeznamPraviel.Size = new System.Drawing.Size(100, 13);
            this.labSeznamPraviel.TabIndex = 0;
            this.labSeznamPraviel.Text = "Seznam pravidel";
            // 
            // pkPravidelneUpozorneni
            // 
            this.pkPravidelneUpozorneni.DataPropertyName = "pkPravidelneUpozorneni";
            this.pkPravidelneUpozorneni.HeaderText = "#";
            this.pkPravidelneUpozorneni.Name = "pkPravidelneUpozorneni";
            this.pkPravidelneUpozorneni.ReadOnly = true;
            this.pkPravidelneUpozorneni.Visible = false;
            // 
            // SearchText
            // 
            this.SearchText.DataPropertyName = "SearchText";
            this.SearchText.HeaderText = "SearchText";
            this.SearchText.Name = "SearchText";
            this.SearchText.ReadOnly = true;
            this.SearchText.Width = 150;
            // 
            // InName
            // 
            this.InName.DataPropertyName = "InName";
            this.InName.HeaderText = "InName";
            this.InName.Name = "InName";
            this.InName.ReadOnly = true;
            this.InName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.InName.Width = 80;
            // 
            // InInfo1
            // 
            this.InInfo1.DataPropertyName = "InInfo1";
            this.InInfo1.HeaderText = "InInfo1";
            this.InInfo1.Name = "InInfo1";
            this.InInfo1.ReadOnly = true;
            this.InInfo1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InInfo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.InInfo1.Width = 80;
            // 
            // InInfo2
            // 
            this.InInfo2.DataPropertyName = "InInfo2";
            this.InInfo2.HeaderText = "InInfo2";
            this.InInfo2.Name = "InInfo2";
            this.InInfo2.ReadOnly = true;
            this.InInfo2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.InInfo2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.InInfo2.Width = 80;
            // 
            // Minuty
            // 
            this.Minuty.DataPropertyName = "Minuty";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Minuty.DefaultCellStyle = dataGridViewCellStyle5;
            this.Minuty.HeaderText = "Minuty";
            this.Minuty.Name = "Minuty";
            this.Minuty.ReadOnly = true;
            this.Minuty.Width = 110;
            // 
            // TypPoradu
            // 
            this.TypPoradu.DataPropertyName = "TypString";
            this.TypPoradu.HeaderText = "TypPoradu";
            this.TypPoradu.Name = "TypPoradu";
            this.TypPoradu.ReadOnly = true;
            this.TypPoradu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Stanice
            // 
            this.Stanice.DataPropertyName = "Stanice";
            this.Stanice.HeaderText = "Stanice";
            this.Stanice.Name = "Stanice";
            this.Stanice.ReadOnly = true;
            this.Stanice.Width = 250;
            // 
            // pkUpozorneni
            // 
            this.pkUpozorneni.DataPropertyName = "pkUpozorneni";
            this.pkUpozorneni.HeaderText = "pkUpozorneni";
            this.pkUpozorneni.Name = "pkUpozorneni";
            this.pkUpozorneni.ReadOnly = true;
            this.pkUpozorneni.Visible = false;
            // 
            // btnSearchResult
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = "Pořady";
            this.btnSearchResult.DefaultCellStyle = dataGridViewCellStyle6;
            this.btnSearchResult.HeaderText = "Pořady";
            this.btnSearchResult.Name = "btnSearchResult";
            this.btnSearchResult.ReadOnly = true;
            this.btnSearchResult.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btnSearchResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnDelete
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = "X";
            this.btnDelete.DefaultCellStyle = dataGridViewCellStyle7;
            this.btnDelete.HeaderText = "";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            this.btnDelete.Text = "X";
            this.btnDelete.ToolTipText = "Smazat položku";
            this.btnDelete.Width = 40;
            // 
            // frmUpozorneni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1106, 494);
            this.Name = "frmUpozorneni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmModulBase_Text";
            this.Load += new System.EventHandler(this.frmUpozorneni_Load);
            this.panelModule.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelPravidelne.ResumeLayout(false);
            this.panelPravidelne.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpozorneni)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Docks both panels to Fill so that visibility alone decides which one occupies the module
        /// area.
        /// </summary>
        public frmUpozorneni()
        {
            InitializeComponent();
            panelRucni.Dock = DockStyle.Fill;
            panelPravidelne.Dock = DockStyle.Fill;
            panelPravidelne.Visible = true;
            panelRucni.Visible = false;
            // Turning off column generation keeps only the designer columns, which bind by
            // DataPropertyName; without it, binding would add a column for every dataset field.
            gridUpozorneni.AutoGenerateColumns = false;

            btnPravidelne.Text = cApp.Lang.GetText("frmUpozorneni_btnPravidelne");
            btnRucni.Text = cApp.Lang.GetText("frmUpozorneni_btnRucni");
            labSeznamPraviel.Text = cApp.Lang.GetText("frmUpozorneni_labSeznamPravidel");
            linkNew.Text = cApp.Lang.GetText("frmUpozorneni_linkNew");

            // Headers are looked up by column Name, so renaming a designer column breaks these
            // lines.
            gridUpozorneni.Columns["SearchText"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_searchText");
            gridUpozorneni.Columns["InName"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InName");
            gridUpozorneni.Columns["InInfo1"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InInfo1");
            gridUpozorneni.Columns["InInfo2"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InInfo2");
            gridUpozorneni.Columns["TypPoradu"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_TypPoradu");
            gridUpozorneni.Columns["Stanice"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_Stanice");
            gridUpozorneni.Columns["Minuty"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_Minuty");
            ((DataGridViewButtonColumn)gridUpozorneni.Columns["btnSearchResult"]).DefaultCellStyle.NullValue = cApp.Lang.GetText("frmUpozorneni_grid_btnPorady");
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it stores the main form, which the
        /// search, link and button-column handlers call.
        /// </summary>
        public frmUpozorneni(frmMain mainRef) 
        {
            InitializeComponent();
            this.RefMain = mainRef;

            panelRucni.Dock = DockStyle.Fill;
            panelPravidelne.Dock = DockStyle.Fill;
            panelPravidelne.Visible = true;
            panelRucni.Visible = false;
            gridUpozorneni.AutoGenerateColumns = false;

            btnPravidelne.Text = cApp.Lang.GetText("frmUpozorneni_btnPravidelne");
            btnRucni.Text = cApp.Lang.GetText("frmUpozorneni_btnRucni");
            labSeznamPraviel.Text = cApp.Lang.GetText("frmUpozorneni_labSeznamPravidel");
            linkNew.Text = cApp.Lang.GetText("frmUpozorneni_linkNew");

            gridUpozorneni.Columns["SearchText"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_searchText");
            gridUpozorneni.Columns["InName"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InName");
            gridUpozorneni.Columns["InInfo1"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InInfo1");
            gridUpozorneni.Columns["InInfo2"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_InInfo2");
            gridUpozorneni.Columns["TypPoradu"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_TypPoradu");
            gridUpozorneni.Columns["Stanice"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_Stanice");
            gridUpozorneni.Columns["Minuty"].HeaderText = cApp.Lang.GetText("frmUpozorneni_grid_Minuty");
            ((DataGridViewButtonColumn)gridUpozorneni.Columns["btnSearchResult"]).DefaultCellStyle.NullValue = cApp.Lang.GetText("frmUpozorneni_grid_btnPorady");
        }

        /// <summary>
        /// Nothing loads here; the owner must call LoadData after creating the form.
        /// </summary>
        private void frmUpozorneni_Load(object sender, System.EventArgs e)
        {
        }

        #region === DATA ====================
        /// <summary>
        /// Each call fetches a fresh DataSet and rebinds it, which replaces any edits or sorting in
        /// the grid; the TypPoradu column displays the TypString field.
        /// </summary>
        public void LoadData()
        {
            DataSet dsUpozorneni = cApp.Data.LoadPravidelneUpozorneni();
            gridUpozorneni.DataSource = dsUpozorneni;
            gridUpozorneni.DataMember = "upozorneni";
        }

        #endregion
        private void btnPravidelne_Click(object sender, System.EventArgs e)
        {
            panelRucni.Visible = false;
            panelPravidelne.Visible = true;
        }

        /// <summary>
        /// Hands the search to the main form without switching panels.
        /// </summary>
        private void btnRucni_Click(object sender, System.EventArgs e)
        {
            RefMain.HledejPoradyNaUpozorneni();
        }

        /// <summary>
        /// Compares the clicked column with the two button columns by looking up their cells by
        /// name. A header click has RowIndex -1, so Rows[-1] throws and the empty catch makes that
        /// click do nothing.
        /// </summary>
        private void gridUpozorneni_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == gridUpozorneni.Rows[e.RowIndex].Cells["btnDelete"].ColumnIndex)
                {
                    DataGridViewButtonCell bCell = (DataGridViewButtonCell)gridUpozorneni.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    string pk = gridUpozorneni.Rows[e.RowIndex].Cells["pkPravidelneUpozorneni"].Value.ToString();

                    // A non-numeric key throws here, and the catch then skips both the delete and
                    // the reload.
                    cApp.Data.UpozorneniPravidelneDelete(int.Parse(pk));
                    // Reloads so the grid drops the deleted row, because the bound DataSet is not
                    // updated by the delete call.
                    LoadData();
                }
                else if (e.ColumnIndex == gridUpozorneni.Rows[e.RowIndex].Cells["btnSearchResult"].ColumnIndex)
                {
                    DataGridViewButtonCell bCell = (DataGridViewButtonCell)gridUpozorneni.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    string pk = gridUpozorneni.Rows[e.RowIndex].Cells["pkPravidelneUpozorneni"].Value.ToString();

                    // Passes the rule key to the main form to run the search, then closes this
                    // module.
                    RefMain.HledejPoradyNaUpozorneniPravidelne(int.Parse(pk));
                    this.Close();
                }
            }
            catch
            {
            }

        }

        private void gridUpozorneni_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A double-click on empty grid space gives RowIndex -1; the indexer then throws,
                // and nothing opens.
                System.Windows.Forms.DataGridView.HitTestInfo info = gridUpozorneni.HitTest(e.X, e.Y);
                string pk = gridUpozorneni.Rows[info.RowIndex].Cells["pkPravidelneUpozorneni"].Value.ToString();
                frmPravidelne frmP = new frmPravidelne(int.Parse(pk));
                // The dialog is modal, so the reload below runs only after the user closes it and
                // shows any edits.
                frmP.ShowDialog();
                frmP.Dispose();
                LoadData();
            }
            catch
            {
            }
        }

        private void linkNew_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Resets the search form's results, text and checkbox before triggering the main
            // form's search button handler with this event's sender and arguments.
            RefMain.refHledej.ClearSearchResult();
            RefMain.refHledej.txtSearchText.Text = "";
            RefMain.refHledej.chcPouzePozor.Checked = false;
            RefMain.btnProgramHledej_Click(sender, e);
        }

        private void btnPrehledUpozorneni_Click(object sender, System.EventArgs e)
        {
            // Hides both panels, which leaves the module area empty.
            panelPravidelne.Visible = false;
            panelRucni.Visible = false;
        }

    }
}
