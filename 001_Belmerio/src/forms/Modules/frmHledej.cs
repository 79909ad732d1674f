/*
 * Builds and runs the TV programme search over ProgramTV. LoadData fills the combos and the
 * parallel datumy list, and must run before Hledej, which indexes datumy with the date combos'
 * selections. Hledej turns the inputs into a parameterised SQL condition, loads rows through
 * cApp.Data.LoadTVStaniceFromDatabase, filters by start hour in memory and fills the grid. It tags
 * each row with its cPolozkaPoradTV, which the double-click and reminder-button handlers read for
 * its Id. btnUlozitPravidlo stores the same criteria as a PravidelneUpozorneni row and reruns the
 * search. cmbVyberStanic and chcVlastni mirror each other through their change handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using Belmerio.Code;

namespace Belmerio.forms.Modules
{
    /// <summary>
    /// TV programme search. The form is never shown: frmMain shows its panelModule, and
    /// frmPravidelne borrows panelInput to edit a recurring reminder.
    /// </summary>
    public class frmHledej : frmModulBase
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtSearchText;
        public CheckBox chcNazev;
        public CheckBox chcPopis;
        public CheckBox chcPopis2;
        public CheckBox chcVlastni;
        public CheckBox chcPouzePozor;
        public ComboBox cmbCasOd;
        public ComboBox cmbCasDo;
        public ComboBox cmbOd;
        public ComboBox cmbDo;
        public ComboBox cmbTyp;
        public ComboBox cmbVyberStanic;
        public CheckedListBox lstStanice;
        public Panel panelInput;
        public Panel panelInputCas;
        private Label labTyp;
        private Label labStanice;
        private Label labCas;
        private Label labDatum;
        private Label labNalezeno;
        private LinkLabel linkUpozorneni;
        private Button btnHledej;
        private Button btnUlozitPravidlo;
        private DataGridView dataGridViewHledej;
        private DataGridViewTextBoxColumn datum;
        private DataGridViewTextBoxColumn cas;
        private DataGridViewTextBoxColumn stanice;
        private DataGridViewTextBoxColumn nazev;
        private DataGridViewButtonColumn upozornit;

        // Days of cmbOd and cmbDo, index-parallel to their items.
        private List<DateTime> datumy = new List<DateTime>();

        // Set by SortUpozorneni for the next search only.
        private bool raditPodleCasu = false;

        #region WINFORMS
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

        private void InitializeComponent()
        {
            this.panelInput = new System.Windows.Forms.Panel();
            this.txtSearchText = new System.Windows.Forms.TextBox();
            this.chcNazev = new System.Windows.Forms.CheckBox();
            this.chcPopis = new System.Windows.Forms.CheckBox();
            this.chcPopis2 = new System.Windows.Forms.CheckBox();
            this.labTyp = new System.Windows.Forms.Label();
            this.cmbTyp = new System.Windows.Forms.ComboBox();
            this.labStanice = new System.Windows.Forms.Label();
            this.cmbVyberStanic = new System.Windows.Forms.ComboBox();
            this.chcVlastni = new System.Windows.Forms.CheckBox();
            this.lstStanice = new System.Windows.Forms.CheckedListBox();
            this.panelInputCas = new System.Windows.Forms.Panel();
            this.labCas = new System.Windows.Forms.Label();
            this.cmbCasOd = new System.Windows.Forms.ComboBox();
            this.cmbCasDo = new System.Windows.Forms.ComboBox();
            this.labDatum = new System.Windows.Forms.Label();
            this.cmbOd = new System.Windows.Forms.ComboBox();
            this.cmbDo = new System.Windows.Forms.ComboBox();
            this.chcPouzePozor = new System.Windows.Forms.CheckBox();
            this.btnHledej = new System.Windows.Forms.Button();
            this.btnUlozitPravidlo = new System.Windows.Forms.Button();
            this.labNalezeno = new System.Windows.Forms.Label();
            this.linkUpozorneni = new System.Windows.Forms.LinkLabel();
            this.dataGridViewHledej = new System.Windows.Forms.DataGridView();
            this.datum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stanice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upozornit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panelModule.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.panelInputCas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHledej)).BeginInit();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.panelInput);
            this.panelModule.Controls.Add(this.btnHledej);
            this.panelModule.Controls.Add(this.btnUlozitPravidlo);
            this.panelModule.Controls.Add(this.labNalezeno);
            this.panelModule.Controls.Add(this.linkUpozorneni);
            this.panelModule.Controls.Add(this.dataGridViewHledej);
            this.panelModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panelModule.Size = new System.Drawing.Size(950, 583);
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.txtSearchText);
            this.panelInput.Controls.Add(this.chcNazev);
            this.panelInput.Controls.Add(this.chcPopis);
            this.panelInput.Controls.Add(this.chcPopis2);
            this.panelInput.Controls.Add(this.labTyp);
            this.panelInput.Controls.Add(this.cmbTyp);
            this.panelInput.Controls.Add(this.labStanice);
            this.panelInput.Controls.Add(this.cmbVyberStanic);
            this.panelInput.Controls.Add(this.chcVlastni);
            this.panelInput.Controls.Add(this.lstStanice);
            this.panelInput.Controls.Add(this.panelInputCas);
            this.panelInput.Location = new System.Drawing.Point(0, 0);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(476, 171);
            this.panelInput.TabIndex = 0;
            // 
            // txtSearchText
            // 
            this.txtSearchText.Location = new System.Drawing.Point(8, 8);
            this.txtSearchText.MaxLength = 200;
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(270, 20);
            this.txtSearchText.TabIndex = 1;
            this.txtSearchText.TextChanged += new System.EventHandler(this.txtSearchText_TextChanged);
            this.txtSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchText_KeyDown);
            // 
            // chcNazev
            // 
            this.chcNazev.AutoSize = true;
            this.chcNazev.Checked = true;
            this.chcNazev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcNazev.Location = new System.Drawing.Point(8, 32);
            this.chcNazev.Name = "chcNazev";
            this.chcNazev.Size = new System.Drawing.Size(70, 17);
            this.chcNazev.TabIndex = 2;
            this.chcNazev.Text = "v názvu";
            this.chcNazev.UseVisualStyleBackColor = true;
            // 
            // chcPopis
            // 
            this.chcPopis.AutoSize = true;
            this.chcPopis.Location = new System.Drawing.Point(80, 32);
            this.chcPopis.Name = "chcPopis";
            this.chcPopis.Size = new System.Drawing.Size(70, 17);
            this.chcPopis.TabIndex = 3;
            this.chcPopis.Text = "v popisu";
            this.chcPopis.UseVisualStyleBackColor = true;
            // 
            // chcPopis2
            // 
            this.chcPopis2.AutoSize = true;
            this.chcPopis2.Location = new System.Drawing.Point(152, 32);
            this.chcPopis2.Name = "chcPopis2";
            this.chcPopis2.Size = new System.Drawing.Size(126, 17);
            this.chcPopis2.TabIndex = 4;
            this.chcPopis2.Text = "v podrobném popisu";
            this.chcPopis2.UseVisualStyleBackColor = true;
            // 
            // labTyp
            // 
            this.labTyp.AutoSize = true;
            this.labTyp.Location = new System.Drawing.Point(6, 60);
            this.labTyp.Name = "labTyp";
            this.labTyp.Size = new System.Drawing.Size(61, 13);
            this.labTyp.TabIndex = 5;
            this.labTyp.Text = "Typ pořadu:";
            // 
            // cmbTyp
            // 
            this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp.Location = new System.Drawing.Point(80, 57);
            this.cmbTyp.Name = "cmbTyp";
            this.cmbTyp.Size = new System.Drawing.Size(130, 21);
            this.cmbTyp.TabIndex = 6;
            // 
            // labStanice
            // 
            this.labStanice.AutoSize = true;
            this.labStanice.Location = new System.Drawing.Point(290, 11);
            this.labStanice.Name = "labStanice";
            this.labStanice.Size = new System.Drawing.Size(46, 13);
            this.labStanice.TabIndex = 7;
            this.labStanice.Text = "Stanice:";
            // 
            // cmbVyberStanic
            // 
            this.cmbVyberStanic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVyberStanic.Location = new System.Drawing.Point(340, 8);
            this.cmbVyberStanic.Name = "cmbVyberStanic";
            this.cmbVyberStanic.Size = new System.Drawing.Size(130, 21);
            this.cmbVyberStanic.TabIndex = 8;
            this.cmbVyberStanic.SelectedIndexChanged += new System.EventHandler(this.cmbVyberStanic_SelectedIndexChanged);
            // 
            // chcVlastni
            // 
            this.chcVlastni.AutoSize = true;
            this.chcVlastni.Location = new System.Drawing.Point(290, 32);
            this.chcVlastni.Name = "chcVlastni";
            this.chcVlastni.Size = new System.Drawing.Size(130, 17);
            this.chcVlastni.TabIndex = 9;
            this.chcVlastni.Text = "Vlastní výběr stanic";
            this.chcVlastni.UseVisualStyleBackColor = true;
            this.chcVlastni.CheckedChanged += new System.EventHandler(this.chcVlastni_CheckedChanged);
            // 
            // lstStanice
            // 
            this.lstStanice.CheckOnClick = true;
            this.lstStanice.Enabled = false;
            this.lstStanice.FormattingEnabled = true;
            this.lstStanice.Location = new System.Drawing.Point(290, 54);
            this.lstStanice.Name = "lstStanice";
            this.lstStanice.Size = new System.Drawing.Size(180, 109);
            this.lstStanice.TabIndex = 10;
            // 
            // panelInputCas
            // 
            this.panelInputCas.Controls.Add(this.labCas);
            this.panelInputCas.Controls.Add(this.cmbCasOd);
            this.panelInputCas.Controls.Add(this.cmbCasDo);
            this.panelInputCas.Controls.Add(this.labDatum);
            this.panelInputCas.Controls.Add(this.cmbOd);
            this.panelInputCas.Controls.Add(this.cmbDo);
            this.panelInputCas.Controls.Add(this.chcPouzePozor);
            this.panelInputCas.Location = new System.Drawing.Point(0, 84);
            this.panelInputCas.Name = "panelInputCas";
            this.panelInputCas.Size = new System.Drawing.Size(284, 87);
            this.panelInputCas.TabIndex = 11;
            // 
            // labCas
            // 
            this.labCas.AutoSize = true;
            this.labCas.Location = new System.Drawing.Point(6, 6);
            this.labCas.Name = "labCas";
            this.labCas.Size = new System.Drawing.Size(29, 13);
            this.labCas.TabIndex = 0;
            this.labCas.Text = "Čas:";
            // 
            // cmbCasOd
            // 
            this.cmbCasOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCasOd.Location = new System.Drawing.Point(48, 3);
            this.cmbCasOd.Name = "cmbCasOd";
            this.cmbCasOd.Size = new System.Drawing.Size(116, 21);
            this.cmbCasOd.TabIndex = 1;
            // 
            // cmbCasDo
            // 
            this.cmbCasDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCasDo.Location = new System.Drawing.Point(167, 3);
            this.cmbCasDo.Name = "cmbCasDo";
            this.cmbCasDo.Size = new System.Drawing.Size(116, 21);
            this.cmbCasDo.TabIndex = 2;
            // 
            // labDatum
            // 
            this.labDatum.AutoSize = true;
            this.labDatum.Location = new System.Drawing.Point(6, 33);
            this.labDatum.Name = "labDatum";
            this.labDatum.Size = new System.Drawing.Size(41, 13);
            this.labDatum.TabIndex = 3;
            this.labDatum.Text = "Datum:";
            // 
            // cmbOd
            // 
            this.cmbOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOd.Location = new System.Drawing.Point(48, 30);
            this.cmbOd.Name = "cmbOd";
            this.cmbOd.Size = new System.Drawing.Size(116, 21);
            this.cmbOd.TabIndex = 4;
            // 
            // cmbDo
            // 
            this.cmbDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDo.Location = new System.Drawing.Point(167, 30);
            this.cmbDo.Name = "cmbDo";
            this.cmbDo.Size = new System.Drawing.Size(116, 21);
            this.cmbDo.TabIndex = 5;
            // 
            // chcPouzePozor
            // 
            this.chcPouzePozor.AutoSize = true;
            this.chcPouzePozor.Location = new System.Drawing.Point(8, 60);
            this.chcPouzePozor.Name = "chcPouzePozor";
            this.chcPouzePozor.Size = new System.Drawing.Size(160, 17);
            this.chcPouzePozor.TabIndex = 6;
            this.chcPouzePozor.Text = "Jen pořady s upozorněním";
            this.chcPouzePozor.UseVisualStyleBackColor = true;
            // 
            // btnHledej
            // 
            this.btnHledej.Location = new System.Drawing.Point(8, 176);
            this.btnHledej.Name = "btnHledej";
            this.btnHledej.Size = new System.Drawing.Size(75, 25);
            this.btnHledej.TabIndex = 1;
            this.btnHledej.Text = "Hledat";
            this.btnHledej.UseVisualStyleBackColor = true;
            this.btnHledej.Click += new System.EventHandler(this.btnHledej_Click);
            // 
            // btnUlozitPravidlo
            // 
            this.btnUlozitPravidlo.Enabled = false;
            this.btnUlozitPravidlo.Location = new System.Drawing.Point(90, 176);
            this.btnUlozitPravidlo.Name = "btnUlozitPravidlo";
            this.btnUlozitPravidlo.Size = new System.Drawing.Size(220, 25);
            this.btnUlozitPravidlo.TabIndex = 2;
            this.btnUlozitPravidlo.Text = "Uložit jako pravidelné upozornění";
            this.btnUlozitPravidlo.UseVisualStyleBackColor = true;
            this.btnUlozitPravidlo.Click += new System.EventHandler(this.btnUlozitPravidlo_Click);
            // 
            // labNalezeno
            // 
            this.labNalezeno.AutoSize = true;
            this.labNalezeno.Location = new System.Drawing.Point(320, 182);
            this.labNalezeno.Name = "labNalezeno";
            this.labNalezeno.Size = new System.Drawing.Size(0, 13);
            this.labNalezeno.TabIndex = 3;
            // 
            // linkUpozorneni
            // 
            this.linkUpozorneni.AutoSize = true;
            this.linkUpozorneni.Location = new System.Drawing.Point(600, 182);
            this.linkUpozorneni.Name = "linkUpozorneni";
            this.linkUpozorneni.Size = new System.Drawing.Size(62, 13);
            this.linkUpozorneni.TabIndex = 5;
            this.linkUpozorneni.TabStop = true;
            this.linkUpozorneni.Text = "Upozornění";
            this.linkUpozorneni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpozorneni_LinkClicked);
            // 
            // dataGridViewHledej
            // 
            this.dataGridViewHledej.AllowUserToAddRows = false;
            this.dataGridViewHledej.AllowUserToDeleteRows = false;
            this.dataGridViewHledej.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHledej.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewHledej.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewHledej.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewHledej.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHledej.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datum,
            this.cas,
            this.stanice,
            this.nazev,
            this.upozornit});
            this.dataGridViewHledej.Location = new System.Drawing.Point(3, 207);
            this.dataGridViewHledej.Name = "dataGridViewHledej";
            this.dataGridViewHledej.ReadOnly = true;
            this.dataGridViewHledej.RowHeadersVisible = false;
            this.dataGridViewHledej.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHledej.ShowCellErrors = false;
            this.dataGridViewHledej.ShowCellToolTips = false;
            this.dataGridViewHledej.ShowEditingIcon = false;
            this.dataGridViewHledej.ShowRowErrors = false;
            this.dataGridViewHledej.Size = new System.Drawing.Size(944, 373);
            this.dataGridViewHledej.TabIndex = 4;
            this.dataGridViewHledej.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewHledej_CellContentClick);
            this.dataGridViewHledej.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewHledej_CellDoubleClick);
            // 
            // datum
            // 
            this.datum.HeaderText = "Datum";
            this.datum.Name = "datum";
            this.datum.ReadOnly = true;
            // 
            // cas
            // 
            this.cas.HeaderText = "Čas";
            this.cas.Name = "cas";
            this.cas.ReadOnly = true;
            // 
            // stanice
            // 
            this.stanice.HeaderText = "Stanice";
            this.stanice.Name = "stanice";
            this.stanice.ReadOnly = true;
            // 
            // nazev
            // 
            this.nazev.HeaderText = "Název";
            this.nazev.Name = "nazev";
            this.nazev.ReadOnly = true;
            // 
            // upozornit
            // 
            this.upozornit.HeaderText = "Upozornění";
            this.upozornit.Name = "upozornit";
            this.upozornit.ReadOnly = true;
            this.upozornit.Text = "Upozornit";
            this.upozornit.UseColumnTextForButtonValue = true;
            // 
            // frmHledej
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(950, 583);
            this.Name = "frmHledej";
            this.Text = "frmModulBase_Text";
            this.panelInputCas.ResumeLayout(false);
            this.panelInputCas.PerformLayout();
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.panelModule.ResumeLayout(false);
            this.panelModule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHledej)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        public frmHledej()
        {
            InitializeComponent();

            // The designer texts are replaced by language texts from cApp.Lang.
            btnHledej.Text = cApp.Lang.GetText("frmHledej_btnHledej");
            btnUlozitPravidlo.Text = cApp.Lang.GetText("frmHledej_btnUlozitPravidlo");
            chcNazev.Text = cApp.Lang.GetText("frmHledej_chcNazev");
            chcPopis.Text = cApp.Lang.GetText("frmHledej_chcPopis");
            chcPopis2.Text = cApp.Lang.GetText("frmHledej_chcPopis2");
            chcVlastni.Text = cApp.Lang.GetText("frmHledej_chcVlastni");
            chcPouzePozor.Text = cApp.Lang.GetText("frmHledej_chcPouzePozor");
            labCas.Text = cApp.Lang.GetText("frmHledej_labCas");
            labDatum.Text = cApp.Lang.GetText("frmHledej_labDatum");
            labTyp.Text = cApp.Lang.GetText("frmHledej_labTyp");
            labStanice.Text = cApp.Lang.GetText("frmHledej_labStanice");
            datum.HeaderText = cApp.Lang.GetText("frmHledej_grid_datum");
            cas.HeaderText = cApp.Lang.GetText("frmHledej_grid_cas");
            stanice.HeaderText = cApp.Lang.GetText("frmHledej_grid_stanice");
            nazev.HeaderText = cApp.Lang.GetText("frmHledej_grid_nazev");
            upozornit.HeaderText = cApp.Lang.GetText("menu_btn_pozor");
            upozornit.Text = cApp.Lang.GetText("detail_bt_upozornit");
            linkUpozorneni.Text = cApp.Lang.GetText("menu_btn_pozor");
        }

        public frmHledej(frmMain main)
            : this()
        {
            // linkUpozorneni_LinkClicked calls through RefMain, so the parameterless constructor
            // alone leaves that link without a target.
            RefMain = main;
        }

        /// <summary>
        /// Fills the combos and the station list. Index 0 of every combo means no restriction;
        /// the type combo follows DataManager.TypPoraduPodleIndexu, the dates are the days the
        /// app keeps (dnyZpet back, dnyDopredu ahead), starting from today.
        /// </summary>
        public void LoadData()
        {
            cmbTyp.Items.Clear();
            cmbTyp.Items.Add(cApp.Lang.GetText("select_vse"));
            // Items 1 to 6 come from TypPoraduPodleIndexu(i), so a combo index equals the type
            // index that Hledej passes to PodminkaTypu and that a rule stores as typPoradu.
            for (int i = 1; i <= 6; i++)
            {
                cmbTyp.Items.Add(cApp.Data.TypPoraduPodleIndexu(i));
            }
            cmbTyp.SelectedIndex = 0;

            // Index 1 shows only the checked stations of lstStanice.
            cmbVyberStanic.Items.Clear();
            cmbVyberStanic.Items.Add(cApp.Lang.GetText("vyber_stanic_vse"));
            cmbVyberStanic.Items.Add(cApp.Lang.GetText("frmHledej_chcVlastni"));
            // After Clear the index is -1, so this raises cmbVyberStanic_SelectedIndexChanged,
            // which unticks chcVlastni and disables lstStanice.
            cmbVyberStanic.SelectedIndex = 0;
            cApp.Data.LoadSeznamTVStanicProZobrazeni(lstStanice);

            // A programme matches from its start hour: "od 20:00" takes starts from 20:00,
            // "do 22:00" starts before 22:00.
            cmbCasOd.Items.Clear();
            cmbCasDo.Items.Clear();
            cmbCasOd.Items.Add(cApp.Lang.GetText("select_vse"));
            cmbCasDo.Items.Add(cApp.Lang.GetText("select_vse"));
            for (int i = 0; i < 24; i++)
            {
                // Item k of cmbCasOd reads hour k-1 and item k of cmbCasDo reads hour k; for
                // example, index 21 shows "20:00" in the first and "21:00" in the second.
                cmbCasOd.Items.Add(i + ":00");
                cmbCasDo.Items.Add((i + 1) + ":00");
            }
            cmbCasOd.SelectedIndex = 0;
            cmbCasDo.SelectedIndex = 0;

            // The list is replaced and both date combos are rebuilt from it, so item i of each
            // combo is datumy[i].
            datumy = cJeVseStazeno.GetDateList();
            cmbOd.Items.Clear();
            cmbDo.Items.Clear();
            foreach (DateTime den in datumy)
            {
                string text = Function.DenVTydnuToString(den.DayOfWeek) + " - " + den.ToString("d");
                cmbOd.Items.Add(text);
                cmbDo.Items.Add(text);
            }
            // The start defaults to item dnyZpet and the end to the last day in the list.
            cmbOd.SelectedIndex = cApp.dnyZpet;
            cmbDo.SelectedIndex = cmbDo.Items.Count - 1;
        }

        /// <summary>
        /// Searches ProgramTV and lists the programmes in the grid. More than 100 hits are
        /// refused: the grid stays empty and the label says so; with zobrazitHlasku (the
        /// search button) a message box says it too.
        /// </summary>
        public void Hledej(bool zobrazitHlasku)
        {
            try
            {
                // As in the cinema search, the title is searched when no field is ticked.
                if ((!chcNazev.Checked) && (!chcPopis.Checked) && (!chcPopis2.Checked))
                {
                    // The tick stays on the form, so it is also saved if the search is stored as a
                    // rule.
                    chcNazev.Checked = true;
                }

                cParametryHledani parametry = new cParametryHledani();
                parametry.Text = txtSearchText.Text.Trim();
                parametry.HledejNazev = chcNazev.Checked;
                parametry.HledejInfo1 = chcPopis.Checked;
                parametry.HledejInfo2 = chcPopis2.Checked;
                parametry.Typ = cmbTyp.SelectedIndex;
                // Hours; CasOd -1 and CasDo 0 mean no bound.
                parametry.CasOd = cmbCasOd.SelectedIndex - 1;
                // For example, cmbCasOd index 21 gives CasOd 20 and cmbCasDo index 23 gives CasDo
                // 23. Later this keeps programmes with CasOdIn from 1200 up to below 1380 minutes,
                // which is starts from 20:00 to before 23:00.
                parametry.CasDo = cmbCasDo.SelectedIndex;

                SqlCeCommand cmd = new SqlCeCommand();
                string podminka = "P.datum >= @datumOd AND P.datum <= @datumDo";
                // Both bounds are inclusive days from datumy; if the start day is after the end
                // day, nothing matches.
                cmd.Parameters.Add("@datumOd", datumy[cmbOd.SelectedIndex]);
                cmd.Parameters.Add("@datumDo", datumy[cmbDo.SelectedIndex]);

                if (parametry.Text.Length > 0)
                {
                    // The % on both sides matches the text anywhere; a % or _ typed by the user
                    // still acts as a LIKE wildcard.
                    cmd.Parameters.Add("@text", "%" + parametry.Text + "%");
                    string text = "";
                    if (parametry.HledejNazev) text += " OR P.nazev LIKE @text";
                    if (parametry.HledejInfo1) text += " OR P.info1 LIKE @text";
                    if (parametry.HledejInfo2) text += " OR P.info2 LIKE @text";
                    // Each part begins with " OR ", and Substring(4) drops the first one. One
                    // field is always ticked above, so text is not empty here. Title plus info1
                    // gives "(P.nazev LIKE @text OR P.info1 LIKE @text)".
                    podminka += " AND (" + text.Substring(4) + ")";
                }

                string typ = cProgramGenerator.PodminkaTypu(parametry.Typ);
                // An empty string from PodminkaTypu adds no type condition.
                if (typ.Length > 0)
                {
                    podminka += " AND " + typ;
                }

                if (cmbVyberStanic.SelectedIndex > 0)
                {
                    // The empty name keeps the list valid when nothing is checked; then nothing
                    // is found.
                    string stanice = "''";
                    for (int i = 0; i < lstStanice.CheckedItems.Count; i++)
                    {
                        // Each checked name gets its own parameter; two checked stations give
                        // "P.tv IN ('',@stanice0,@stanice1)".
                        cmd.Parameters.Add("@stanice" + i, lstStanice.CheckedItems[i].ToString());
                        stanice += ",@stanice" + i;
                    }
                    podminka += " AND P.tv IN (" + stanice + ")";
                }

                // The same reminders that LoadTVStaniceFromDatabase marks: not yet rung, for a
                // programme not yet over.
                if (chcPouzePozor.Checked)
                {
                    // GETDATE() is the database's clock, not the form's.
                    podminka += " AND P.skutecny_do > GETDATE() AND P.WebID IN (SELECT U.WebID FROM Upozorneni AS U WHERE U.datum > GETDATE())";
                }

                cmd.CommandText = "SELECT P.datum as datum, P.WebID as WebID,P.tv as tv,P.casOd as casOd,P.casDo as casDo, " +
                                  " P.nazev as nazev, P.info1 as info1, P.info2 as info2, P.stdz as stdz," +
                                  "P.obr1 as obr1,P.obr2 as obr2,P.link as link, P.hodnoceni as hodnoceni," +
                                  "P.typ as typ, P.showview as showview,P.skutecny_od as skutecny_od,P.skutecny_do as skutecny_do " +
                                  " FROM ProgramTV as P WHERE " + podminka +
                                  (raditPodleCasu ? " ORDER BY P.skutecny_od ASC" : " ORDER BY P.nazev ASC, P.skutecny_od ASC");
                // The time order applies to this one search only.
                raditPodleCasu = false;

                List<cPolozkaPoradTV> porady = cApp.Data.LoadTVStaniceFromDatabase(cmd.CommandText, null, cmd);

                // The time of day is taken from the start time the list has already parsed.
                if (parametry.CasOd >= 0)
                {
                    // CasOdIn is compared against hours times 60, so it counts minutes from
                    // midnight.
                    porady = porady.FindAll(_p => _p.CasOdIn >= parametry.CasOd * 60);
                }
                if (parametry.CasDo > 0)
                {
                    porady = porady.FindAll(_p => _p.CasOdIn < parametry.CasDo * 60);
                }

                // The grid is cleared before the count check, so a refused search also drops the
                // previous results.
                ClearSearchResult();

                // The limit counts rows after the hour filters; 150 rows from SQL of which 80 fall
                // in the hour range are listed.
                if (porady.Count > 100)
                {
                    labNalezeno.Text = cApp.Lang.GetText("hledej_mnoho");
                    if (zobrazitHlasku)
                    {
                        MessageBox.Show(cApp.Lang.GetText("hledej_mnoho"), cApp.Lang.GetText("hledej_nadpis"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }

                foreach (cPolozkaPoradTV porad in porady)
                {
                    int radek = dataGridViewHledej.Rows.Add(Function.DenVTydnuToString(porad.Datum.DayOfWeek) + " " + porad.Datum.ToString("d"),
                        porad.CasOd + " - " + porad.CasDo, porad.Stanice, porad.Nazev);
                    // Both grid handlers read this Tag back to get the programme Id.
                    dataGridViewHledej.Rows[radek].Tag = porad;
                    // Programmes the loader marks as reminded are shown in red.
                    if (porad.Upozorneni)
                    {
                        dataGridViewHledej.Rows[radek].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }

                labNalezeno.Text = String.Format(cApp.Lang.GetText("frmHledej_nalezeno"), porady.Count);
            }
            catch (Exception err)
            {
                // Errors are only logged; rows added before the failure stay in the grid.
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
            }
        }

        /// <summary>
        /// The next search lists its programmes by start time instead of by title.
        /// </summary>
        public void SortUpozorneni()
        {
            raditPodleCasu = true;
        }

        public void ClearSearchResult()
        {
            dataGridViewHledej.Rows.Clear();
            labNalezeno.Text = "";
        }

        private void btnHledej_Click(object sender, EventArgs e)
        {
            Hledej(true);
        }

        private void txtSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnHledej.Focus();
                Hledej(true);
            }
        }

        private void txtSearchText_TextChanged(object sender, EventArgs e)
        {
            // A rule with an empty text would remind every programme.
            btnUlozitPravidlo.Enabled = txtSearchText.Text.Trim().Length > 0;
        }

        // chcVlastni and cmbVyberStanic are the same choice: a rule keeps both (ChcVlastni,
        // IndexStanice), and the rule script reads IndexStanice.
        private void cmbVyberStanic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting chcVlastni raises chcVlastni_CheckedChanged, which sets this same index
            // again; the index does not change, so the handlers stop there.
            chcVlastni.Checked = cmbVyberStanic.SelectedIndex > 0;
            lstStanice.Enabled = chcVlastni.Checked;
        }

        private void chcVlastni_CheckedChanged(object sender, EventArgs e)
        {
            cmbVyberStanic.SelectedIndex = chcVlastni.Checked ? 1 : 0;
        }

        private void dataGridViewHledej_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row, which has no Tag.
            if (e.RowIndex >= 0)
            {
                cApp.ProgramDetail(((cPolozkaPoradTV)dataGridViewHledej.Rows[e.RowIndex].Tag).Id);
            }
        }

        private void dataGridViewHledej_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the reminder button column act; text cells in other columns are
            // ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == upozornit.Index)
            {
                int id = ((cPolozkaPoradTV)dataGridViewHledej.Rows[e.RowIndex].Tag).Id;
                cApp.UpozorneniNastav(id);
                // The colour is recomputed from the stored reminders after the toggle. Color.Empty
                // falls back to the grid's default colour.
                dataGridViewHledej.Rows[e.RowIndex].DefaultCellStyle.ForeColor = cApp.Data.LoadSeznamUpozorneniProPorad(id).Count > 0 ? Color.Red : Color.Empty;
            }
        }

        /// <summary>
        /// Saves the search (without its time, dates and reminder-only switch) as a recurring
        /// reminder, with the default lead minutes, and recounts the recurring reminders.
        /// </summary>
        private void btnUlozitPravidlo_Click(object sender, EventArgs e)
        {
            SqlString con = new SqlString();
            try
            {
                con.Open();

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = con.Conn;
                cmd.CommandText = @"INSERT INTO [PravidelneUpozorneni] (SearchText,[InName],[InInfo1],[InInfo2],[typPoradu],[stanice],IndexStanice,ChcVlastni,Minuty) VALUES 
                    (@SearchText,@InName,@InInfo1,@InInfo2,@typPoradu,@stanice,@IndexStanice,@ChcVlastni,@Minuty)";

                // Checked names are joined with "|", for example "A|B", or left empty when none
                // are checked. They are stored even when cmbVyberStanic is at index 0, where
                // IndexStanice says whether the list applies.
                string stanice = "";
                for (int i = 0; i < lstStanice.CheckedItems.Count; i++)
                {
                    stanice = stanice + (stanice.Length == 0 ? lstStanice.CheckedItems[i].ToString() : "|" + lstStanice.CheckedItems[i].ToString());
                }

                cmd.Parameters.Add("@SearchText", txtSearchText.Text.Trim());
                cmd.Parameters.Add("@InName", chcNazev.Checked);
                cmd.Parameters.Add("@InInfo1", chcPopis.Checked);
                cmd.Parameters.Add("@InInfo2", chcPopis2.Checked);
                cmd.Parameters.Add("@typPoradu", cmbTyp.SelectedIndex);
                cmd.Parameters.Add("@stanice", stanice);
                cmd.Parameters.Add("@IndexStanice", cmbVyberStanic.SelectedIndex);
                cmd.Parameters.Add("@ChcVlastni", chcVlastni.Checked);
                // Lead minutes come from the config key "pravidelne_minut_predem", with "10" when
                // it is not set.
                cmd.Parameters.Add("@Minuty", Function.StringToInt(cApp.Data.ConfigGet("pravidelne_minut_predem", "10")));
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
                MessageBox.Show("Error " + err.Message);
                // A failed insert is logged and shown, and the recount and the new search are
                // skipped; finally still closes the connection.
                return;
            }
            finally
            {
                con.CloseConnection();
            }

            // Runs only after a successful insert.
            cApp.Data.PrepocitejPravidelneUpozorneni();

            // The results are listed again, so the newly reminded programmes show in red.
            Hledej(false);
            // Overwrites the found-count text that Hledej(false) has just set.
            labNalezeno.Text = cApp.Lang.GetText("frmHledej_pravidlo_ulozeno");
        }

        /// <summary>
        /// To the list of reminders and regular-reminder rules, whose "new" link leads back here.
        /// </summary>
        private void linkUpozorneni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Depends on RefMain, which only the frmMain constructor sets.
            RefMain.btnProgramUpozorneni_Click(sender, e);
        }
    }
}
