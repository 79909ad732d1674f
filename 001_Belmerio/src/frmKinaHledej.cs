/*
 * Searches cinema or theatre programmes in a SQL Server CE database and shows the matches in a
 * grid. Whichever table prefix refKina.tabulka gives decides which types and venues are loaded and
 * which tables are queried. Hledej builds a WHERE clause from the filter controls, counts the
 * matching rows first, and fills the grid only when there are 100 or fewer. The positions of the
 * checked venues are stored in config under tabulka + "_seznam_checked" after each successful
 * search and restored on load. Double-clicking a result passes its id_web_program back to
 * refKina.LoadDetailKultura.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Belmerio.forms.Modules;

namespace Belmerio
{
    public class frmKinaHledej : frmModulBase
    {
        private   System.ComponentModel.IContainer components;
		public CheckBox chcDnes;
		private TextBox txtDatumDo;
		private TextBox txtDatumOd;
		private CheckedListBox lstKina;
		public TextBox txtText;
		private ComboBox cmbTyp;
		private TextBox txtOsoba;
		private Label labOsobu;
		private Label labZarizeni;
		public DataGridView dataGridViewHledej;
		private DataGridViewTextBoxColumn nazev;
		private DataGridViewTextBoxColumn datum_od;
		private DataGridViewTextBoxColumn datum_do;
		private DataGridViewTextBoxColumn cas;
		private DataGridViewTextBoxColumn zeme;
		private DataGridViewTextBoxColumn kino;
		private Button btnHledej;
		private Label labDatumDo;
		private Label labDatumOd;
		private Label labTypPoradu;
		public CheckBox chcPopis;
		public CheckBox chcNazev;
		private Label labHledanyText;
		public frmKina refKina ;
        /// <summary>
        /// Raw type codes in the same order as the cmbTyp entries after the first one, so combo
        /// index i maps to typyKin[i - 1].
        /// </summary>
        private String[] typyKin;

        /// <summary>
        /// Venue ids filled together with lstKina. Hledej reads kina[index] for each checked list
        /// position, so both must stay in the same order.
        /// </summary>
        private ArrayList kina = new ArrayList();

        #region WINFORMS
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

        private void InitializeComponent()
        {
            this.chcDnes = new System.Windows.Forms.CheckBox();
            this.txtDatumDo = new System.Windows.Forms.TextBox();
            this.txtDatumOd = new System.Windows.Forms.TextBox();
            this.lstKina = new System.Windows.Forms.CheckedListBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.cmbTyp = new System.Windows.Forms.ComboBox();
            this.txtOsoba = new System.Windows.Forms.TextBox();
            this.labOsobu = new System.Windows.Forms.Label();
            this.labZarizeni = new System.Windows.Forms.Label();
            this.dataGridViewHledej = new System.Windows.Forms.DataGridView();
            this.nazev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_od = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datum_do = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zeme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnHledej = new System.Windows.Forms.Button();
            this.labDatumDo = new System.Windows.Forms.Label();
            this.labDatumOd = new System.Windows.Forms.Label();
            this.labTypPoradu = new System.Windows.Forms.Label();
            this.chcPopis = new System.Windows.Forms.CheckBox();
            this.chcNazev = new System.Windows.Forms.CheckBox();
            this.labHledanyText = new System.Windows.Forms.Label();
            this.panelModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHledej)).BeginInit();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Controls.Add(this.chcDnes);
            this.panelModule.Controls.Add(this.txtDatumDo);
            this.panelModule.Controls.Add(this.txtDatumOd);
            this.panelModule.Controls.Add(this.lstKina);
            this.panelModule.Controls.Add(this.txtText);
            this.panelModule.Controls.Add(this.cmbTyp);
            this.panelModule.Controls.Add(this.txtOsoba);
            this.panelModule.Controls.Add(this.labOsobu);
            this.panelModule.Controls.Add(this.labZarizeni);
            this.panelModule.Controls.Add(this.dataGridViewHledej);
            this.panelModule.Controls.Add(this.btnHledej);
            this.panelModule.Controls.Add(this.labDatumDo);
            this.panelModule.Controls.Add(this.labDatumOd);
            this.panelModule.Controls.Add(this.labTypPoradu);
            this.panelModule.Controls.Add(this.chcPopis);
            this.panelModule.Controls.Add(this.chcNazev);
            this.panelModule.Controls.Add(this.labHledanyText);
            this.panelModule.Size = new System.Drawing.Size(950, 583);
            // 
            // chcDnes
            // 
            this.chcDnes.AutoSize = true;
            this.chcDnes.Location = new System.Drawing.Point(161, 95);
            this.chcDnes.Name = "chcDnes";
            this.chcDnes.Size = new System.Drawing.Size(57, 17);
            this.chcDnes.TabIndex = 52;
            this.chcDnes.Text = "popisu";
            this.chcDnes.UseVisualStyleBackColor = true;
            // 
            // txtDatumDo
            // 
            this.txtDatumDo.Location = new System.Drawing.Point(77, 121);
            this.txtDatumDo.MaxLength = 20;
            this.txtDatumDo.Name = "txtDatumDo";
            this.txtDatumDo.Size = new System.Drawing.Size(76, 20);
            this.txtDatumDo.TabIndex = 51;
            // 
            // txtDatumOd
            // 
            this.txtDatumOd.Location = new System.Drawing.Point(77, 95);
            this.txtDatumOd.MaxLength = 20;
            this.txtDatumOd.Name = "txtDatumOd";
            this.txtDatumOd.Size = new System.Drawing.Size(76, 20);
            this.txtDatumOd.TabIndex = 50;
            // 
            // lstKina
            // 
            this.lstKina.CheckOnClick = true;
            this.lstKina.FormattingEnabled = true;
            this.lstKina.Location = new System.Drawing.Point(328, 26);
            this.lstKina.Name = "lstKina";
            this.lstKina.Size = new System.Drawing.Size(225, 139);
            this.lstKina.TabIndex = 42;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(18, 26);
            this.txtText.MaxLength = 200;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(279, 20);
            this.txtText.TabIndex = 37;
            // 
            // cmbTyp
            // 
            this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp.ItemHeight = 13;
            this.cmbTyp.Location = new System.Drawing.Point(18, 69);
            this.cmbTyp.Name = "cmbTyp";
            this.cmbTyp.Size = new System.Drawing.Size(111, 21);
            this.cmbTyp.TabIndex = 41;
            // 
            // txtOsoba
            // 
            this.txtOsoba.Location = new System.Drawing.Point(142, 69);
            this.txtOsoba.MaxLength = 20;
            this.txtOsoba.Name = "txtOsoba";
            this.txtOsoba.Size = new System.Drawing.Size(123, 20);
            this.txtOsoba.TabIndex = 45;
            // 
            // labOsobu
            // 
            this.labOsobu.AutoSize = true;
            this.labOsobu.Location = new System.Drawing.Point(139, 53);
            this.labOsobu.Name = "labOsobu";
            this.labOsobu.Size = new System.Drawing.Size(39, 13);
            this.labOsobu.TabIndex = 49;
            this.labOsobu.Text = "osobu:";
            // 
            // labZarizeni
            // 
            this.labZarizeni.AutoSize = true;
            this.labZarizeni.Location = new System.Drawing.Point(325, 10);
            this.labZarizeni.Name = "labZarizeni";
            this.labZarizeni.Size = new System.Drawing.Size(28, 13);
            this.labZarizeni.TabIndex = 48;
            this.labZarizeni.Text = "Kina";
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
            this.nazev,
            this.datum_od,
            this.datum_do,
            this.cas,
            this.zeme,
            this.kino});
            this.dataGridViewHledej.Location = new System.Drawing.Point(3, 179);
            this.dataGridViewHledej.Name = "dataGridViewHledej";
            this.dataGridViewHledej.ReadOnly = true;
            this.dataGridViewHledej.RowHeadersVisible = false;
            this.dataGridViewHledej.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHledej.ShowCellErrors = false;
            this.dataGridViewHledej.ShowCellToolTips = false;
            this.dataGridViewHledej.ShowEditingIcon = false;
            this.dataGridViewHledej.ShowRowErrors = false;
            this.dataGridViewHledej.Size = new System.Drawing.Size(947, 401);
            this.dataGridViewHledej.TabIndex = 47;
            // 
            // nazev
            // 
            this.nazev.HeaderText = "název";
            this.nazev.Name = "nazev";
            this.nazev.ReadOnly = true;
            this.nazev.Width = 61;
            // 
            // datum_od
            // 
            this.datum_od.HeaderText = "datum od";
            this.datum_od.Name = "datum_od";
            this.datum_od.ReadOnly = true;
            this.datum_od.Width = 76;
            // 
            // datum_do
            // 
            this.datum_do.HeaderText = "datum do";
            this.datum_do.Name = "datum_do";
            this.datum_do.ReadOnly = true;
            this.datum_do.Width = 76;
            // 
            // cas
            // 
            this.cas.HeaderText = "čas";
            this.cas.Name = "cas";
            this.cas.ReadOnly = true;
            this.cas.Width = 49;
            // 
            // zeme
            // 
            this.zeme.HeaderText = "zeme";
            this.zeme.Name = "zeme";
            this.zeme.ReadOnly = true;
            this.zeme.Width = 57;
            // 
            // kino
            // 
            this.kino.HeaderText = "kino";
            this.kino.Name = "kino";
            this.kino.ReadOnly = true;
            this.kino.Width = 52;
            // 
            // btnHledej
            // 
            this.btnHledej.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHledej.Location = new System.Drawing.Point(20, 147);
            this.btnHledej.Name = "btnHledej";
            this.btnHledej.Size = new System.Drawing.Size(64, 26);
            this.btnHledej.TabIndex = 46;
            this.btnHledej.Text = "Hledej";
            this.btnHledej.UseVisualStyleBackColor = true;
            this.btnHledej.Click += new System.EventHandler(this.btnHledej_Click);
            this.dataGridViewHledej.DoubleClick += new System.EventHandler(this.dataGridViewHledej_DoubleClick);
            this.chcDnes.CheckedChanged += new System.EventHandler(this.chcDnes_CheckedChanged);
            this.txtText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtText_KeyDown);
            this.txtDatumOd.Leave += new System.EventHandler(this.txtDatumOd_Leave);
            this.txtDatumDo.Leave += new System.EventHandler(this.txtDatumDo_Leave);
            // 
            // labDatumDo
            // 
            this.labDatumDo.AutoSize = true;
            this.labDatumDo.Location = new System.Drawing.Point(17, 126);
            this.labDatumDo.Name = "labDatumDo";
            this.labDatumDo.Size = new System.Drawing.Size(54, 13);
            this.labDatumDo.TabIndex = 44;
            this.labDatumDo.Text = "datum do:";
            // 
            // labDatumOd
            // 
            this.labDatumOd.AutoSize = true;
            this.labDatumOd.Location = new System.Drawing.Point(17, 99);
            this.labDatumOd.Name = "labDatumOd";
            this.labDatumOd.Size = new System.Drawing.Size(54, 13);
            this.labDatumOd.TabIndex = 43;
            this.labDatumOd.Text = "datum od:";
            // 
            // labTypPoradu
            // 
            this.labTypPoradu.AutoSize = true;
            this.labTypPoradu.Location = new System.Drawing.Point(15, 53);
            this.labTypPoradu.Name = "labTypPoradu";
            this.labTypPoradu.Size = new System.Drawing.Size(61, 13);
            this.labTypPoradu.TabIndex = 40;
            this.labTypPoradu.Text = "typ pořadů:";
            // 
            // chcPopis
            // 
            this.chcPopis.AutoSize = true;
            this.chcPopis.Location = new System.Drawing.Point(161, 8);
            this.chcPopis.Name = "chcPopis";
            this.chcPopis.Size = new System.Drawing.Size(57, 17);
            this.chcPopis.TabIndex = 39;
            this.chcPopis.Text = "popisu";
            this.chcPopis.UseVisualStyleBackColor = true;
            // 
            // chcNazev
            // 
            this.chcNazev.AutoSize = true;
            this.chcNazev.Checked = true;
            this.chcNazev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chcNazev.Location = new System.Drawing.Point(88, 8);
            this.chcNazev.Name = "chcNazev";
            this.chcNazev.Size = new System.Drawing.Size(55, 17);
            this.chcNazev.TabIndex = 38;
            this.chcNazev.Text = "název";
            this.chcNazev.UseVisualStyleBackColor = true;
            // 
            // labHledanyText
            // 
            this.labHledanyText.AutoSize = true;
            this.labHledanyText.Location = new System.Drawing.Point(15, 10);
            this.labHledanyText.Name = "labHledanyText";
            this.labHledanyText.Size = new System.Drawing.Size(67, 13);
            this.labHledanyText.TabIndex = 36;
            this.labHledanyText.Text = "hledaný text:";
            // 
            // frmKinaHledej
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(950, 583);
            this.Name = "frmKinaHledej";
            this.Text = "frmModulBase_Text";
            this.Load += new System.EventHandler(this.frmKinaHledej_Load);
            this.panelModule.ResumeLayout(false);
            this.panelModule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHledej)).EndInit();
            this.ResumeLayout(false);

        }

        
        #endregion
        #endregion


        /// <summary>
        /// refKina is assigned before LoadTypy runs, because LoadTypy and NactiNastaveniSeznamuKin
        /// read refKina.tabulka. The default range runs from today to today + 14 days, in the
        /// current culture's short date format.
        /// </summary>
        public frmKinaHledej(frmKina refFika )
        {
            refKina = refFika;
            InitializeComponent();
            LoadTypy();

            txtDatumOd.Text = DateTime.Now.ToShortDateString();
            txtDatumDo.Text = DateTime.Now.AddDays(14).ToShortDateString();

            NastavHlavicky();

            btnHledej.Text = cApp.Lang.GetText("kina_hledej_form_hledej");
            labDatumDo.Text = cApp.Lang.GetText("kina_hledej_grid_datum_do") + ":";
            labDatumOd.Text = cApp.Lang.GetText("kina_hledej_grid_datum_od") + ":";
            labHledanyText.Text = cApp.Lang.GetText("kina_hledej_form_hledany_text") + ":";
            labOsobu.Text       = cApp.Lang.GetText("kina_hledej_form_osobu") +   ":";
            labZarizeni.Text    = cApp.Lang.GetText("kina_hledej_form_zarizeni") + ":";
            labTypPoradu.Text   = cApp.Lang.GetText("kina_hledej_form_typ") + ":";
            chcNazev.Text       = cApp.Lang.GetText("kina_hledej_form_v_nazvu");
            chcPopis.Text       = cApp.Lang.GetText("kina_hledej_form_v_popisu");

            chcDnes.Text        = cApp.Lang.GetText("kina_hledej_form_dnes");

        }

        /// <summary>
        /// Index 0 of cmbTyp is always the localized "all" entry. The "kina" prefix loads cinema
        /// types and venues, and any other prefix loads the "divadla" types and the theatre list.
        /// Saved checks are restored only after the list is refilled, because they are applied by
        /// position.
        /// </summary>
        public void LoadTypy()
        {
            cmbTyp.Items.Clear();
            cmbTyp.Items.Add(cApp.Lang.GetText("vyber_stanic_vse"));
            if ( refKina.tabulka == "kina")
            {
                typyKin = cApp.Data.LoadSeznamTypuKin();

                foreach (string typ in typyKin)
                {
                    cmbTyp.Items.Add(cApp.Lang.GetText(refKina.tabulka + "_typy_" + typ));
                }

                lstKina.Items.Clear();
                kina.Clear();
                cApp.Data.LoadSeznamKin(lstKina, kina);
                
            }
            else
            {
                    typyKin = cApp.Data.LoadSeznamTypuKin("divadla");

                    foreach (string typ in typyKin)
                    {
                        cmbTyp.Items.Add(cApp.Lang.GetText(refKina.tabulka + "_typy_" + typ));
                    }

                    lstKina.Items.Clear();
                    kina.Clear();

                    cApp.Data.LoadSeznamDivadel(lstKina, kina);
            }

            cmbTyp.SelectedIndex = 0;

            NactiNastaveniSeznamuKin();
        }

        private void frmHledej_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A date that cannot be parsed is replaced with today when focus leaves the box, so Hledej
        /// usually receives parseable text.
        /// </summary>
        private void txtDatumOd_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime.Parse(txtDatumOd.Text);
            }
            catch
            {
                txtDatumOd.Text = DateTime.Now.ToShortDateString();
            }
        }

        private void txtDatumDo_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime.Parse(txtDatumDo.Text);
            }
            catch
            {
                txtDatumDo.Text = DateTime.Now.ToShortDateString();
            }
        }

        /// <summary>
        /// Stores checked positions, not ids, as a string such as "0;2;5;" with a trailing
        /// separator. They point to the same venues only while the list loads in the same order.
        /// </summary>
        private void UlozNastaveniSeznamuKin()
        {
            String zaskrtnute = "";
            for (int i = 0; i < lstKina.CheckedItems.Count; i++)
            {
                zaskrtnute = zaskrtnute + lstKina.CheckedIndices[i].ToString() +";";
            }

            cApp.Data.ConfigSet(refKina.tabulka + "_seznam_checked", zaskrtnute);

        }

        /// <summary>
        /// For example, "1;3;" splits into "1", "3" and an empty segment. The empty segment is
        /// skipped, so items 1 and 3 get checked. Any failure from SetItemChecked is swallowed, so
        /// an index that no longer fits the list is ignored.
        /// </summary>
        private void NactiNastaveniSeznamuKin()
        {
            String[] pole = cApp.Data.ConfigGet(refKina.tabulka + "_seznam_checked").Split(char.Parse(";"));
            foreach (String element in pole)
            {
                if (element.Trim().Length > 0)
                {
                    try
                    {
                        lstKina.SetItemChecked(Function.StringToInt(element), true);
                    }
                    catch { }
                }

            }

            // If nothing is saved, or nothing saved still applies, every venue is checked so that
            // a first search covers all of them.
            if (lstKina.CheckedItems.Count == 0) // needitovano, zaskrtnout
                for (int i = 0; i < lstKina.Items.Count; i++)
                {
                    try
                    {
                        lstKina.SetItemChecked(i,true);
                    }
                    catch { }
                                    
                }





        }

        /// <summary>
        /// Each active filter becomes one clause in sqlPole, and all the clauses are ANDed
        /// together. The same parameterized command first runs a COUNT query and then the SELECT.
        /// </summary>
        private void Hledej()
        {
            SqlString  conn = new SqlString();
            try
            {

                // Returns before any database work. Every later step assumes at least one venue
                // clause exists.
                if (lstKina.CheckedItems.Count == 0)
                {
                    MessageBox.Show(cApp.Lang.GetText("kina_hledej_nevybrano_kino"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    
                    return;
                }
                // Forces title search when both scopes are off. The text clause is still added
                // only when txtText is non-empty.
                if ((!chcNazev.Checked) && (!chcPopis.Checked))
                {
                    chcNazev.Checked = true;
                }

                SqlCeCommand comd = new SqlCeCommand();

                // Slots in order: 0 text, 1 type, 2 venues, 3 person, 4 dates. Null or empty slots
                // are skipped when the WHERE clause is joined.
                string[] sqlPole = new string[5];

                // Only slots 0 and 1 are filled here; null slots are skipped below.
                string[] typyHledani = new String[3] ;

                // The text is wrapped in % so LIKE matches it as a substring. Any % or _ typed by
                // the user keeps its LIKE meaning.
                if (!txtText.Text.Equals(""))
                {
                    comd.Parameters.Add("@text", SqlDbType.NVarChar);
                    (comd.Parameters["@text"]).Value = "%" + txtText.Text + "%";

                    if (chcNazev.Checked) typyHledani[0] = "PO.nazev LIKE @text";
                    if (chcPopis.Checked) typyHledani[1] = "PO.popisek LIKE @text";
                }

                // With both boxes checked this yields "(PO.nazev LIKE @text OR PO.popisek LIKE
                // @text)". With only one box checked, it yields that single condition in
                // parentheses.
                String sqlname = "";
                for (int i = 0; i < typyHledani.Length; i++)
                {
                    if (typyHledani[i] != null)
                    {
                        if (sqlname.Length == 0)
                        {
                            sqlname = typyHledani[i];
                        }
                        else
                        {
                            sqlname = sqlname + " OR " + typyHledani[i];
                        }
                    }
                }

                if (sqlname.Length > 0) sqlname = "(" + sqlname + ")";

                sqlPole[0] = sqlname;


                string sqltyp;
                // Index 0 means all types, so no clause is added. Otherwise the selected code is
                // matched as a substring of PO.typ.
                if (cmbTyp.SelectedIndex > 0)
                {
                    sqltyp = "PO.typ LIKE @typ";
                    comd.Parameters.Add("@typ", SqlDbType.NVarChar);
                    (comd.Parameters["@typ"]).Value = "%" + typyKin[cmbTyp.SelectedIndex - 1] + "%";
                    sqlPole[1] = sqltyp;
                }


                // Each checked venue gets its own parameter. For example, checked items 1 and 4
                // give "PR.id_web_kina = @kino0 OR PR.id_web_kina = @kino1" with the values
                // kina[1] and kina[4].
                String kino = "";
                for (int i = 0; i < lstKina.CheckedItems.Count; i++)
                {

                    string id = kina[lstKina.CheckedIndices[i]].ToString() ;
                    comd.Parameters.Add("@kino" + i.ToString()  , SqlDbType.NVarChar);
                    (comd.Parameters["@kino" + i.ToString()]).Value = id ;
                    if (kino == "") kino = "PR.id_web_kina = @kino" + i.ToString();
                    else kino = kino + " OR PR.id_web_kina = @kino" + i.ToString();
                }
                sqlPole[2] = kino;


                // One @osoba parameter is matched against six crew columns, so a name in any one
                // of them selects the row.
                if (txtOsoba.Text.Trim().Length > 0)
                {
                    comd.Parameters.Add("@osoba", SqlDbType.NVarChar);
                    (comd.Parameters["@osoba"]).Value = "%" + txtOsoba.Text + "%";
                    sqlPole[3] = "PO.rezie LIKE @osoba OR PO.hudba LIKE @osoba OR PO.scenar LIKE @osoba OR PO.kamera LIKE @osoba OR PO.produkce LIKE @osoba OR PO.hraji LIKE @osoba";
                }



                DateTime datumOd;
                DateTime datumDo;
                datumOd = new DateTime();
                datumDo = new DateTime();
                // If either date fails to parse, a message is shown and the method returns. The
                // finally block still runs.
                try
                {
                    datumOd = DateTime.Parse(txtDatumOd.Text);
                    datumDo = DateTime.Parse(txtDatumDo.Text);

                }
                catch
                {
                    MessageBox.Show(cApp.Lang.GetText("chybny_format_datumu"), "365dní", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                comd.Parameters.Add("@datum_od", System.Data.SqlDbType.DateTime);
                (comd.Parameters["@datum_od"]).Value = datumOd;
                comd.Parameters.Add("@datum_do", System.Data.SqlDbType.DateTime);
                (comd.Parameters["@datum_do"]).Value = datumDo;
                // Matches programmes whose run overlaps the range: it starts inside it, ends
                // inside it, or spans it. With a range of the 10th to the 24th, a run from the 5th
                // to the 30th matches through the third test, while a run from the 5th to the 8th
                // does not.
                sqlPole[4] = "(( PR.datum_od>=@datum_od AND PR.datum_od<=@datum_do)OR (datum_do>=@datum_od AND datum_do<=@datum_do)OR (datum_od<@datum_od AND datum_do>@datum_do))";



                // Each clause is wrapped in parentheses so its inner ORs stay grouped under the
                // outer AND. Slots 2 and 4 are always filled at this point, so sqlcmd is never
                // empty.
                string sqlcmd = "";
                for (int i = 0; i < sqlPole.Length; i++)
                {
                    if ((sqlPole[i] != null) && (sqlPole[i].Length > 0))
                    {
                        if (sqlcmd.Length == 0)
                        {
                            sqlcmd = " ( " + sqlPole[i] + " ) ";
                        }
                        else
                        {
                            sqlcmd = sqlcmd + " AND ( " + sqlPole[i] + " ) ";
                        }
                    }
                }

                string sqlentity;


              // Table names are built from the prefix. With "kina", for example, they are
              // kinaporady, kinaseznam and kinaprogram, and the id column is pkkinaprogram. The
              // joins link programme rows to title data through id_porad and to the venue name
              // through WebId.
              sqlentity = "SELECT PR.pk" + refKina.tabulka + "program as id, "
                    + " PO.nazev as nazev,"
                    + "PR.datum_od as datum_od,"
                    + "PR.datum_do as datum_do,"
                    + "PR.cas as cas, "
                    + "PO.zeme as zeme,"
                    + "PR.id_web_program as id_web_program,"
                    + "(K.nazev) as kino " +
                        " FROM " + refKina.tabulka + "porady AS PO  LEFT JOIN (" +
                        refKina.tabulka + "seznam as K RIGHT JOIN " +
                        refKina.tabulka + "program as PR ON K.WebId = PR.id_web_kina) ON PO.id_porad = PR.id_porad "
                    + " WHERE " + sqlcmd +
                        " ORDER BY PR.datum_od ASC";

                // Uses the same FROM and WHERE as sqlentity, so the parameters already added serve
                // both queries.
                comd.CommandText = "SELECT COUNT(*) as celkem " +
                        " FROM " + refKina.tabulka + "porady AS PO  LEFT JOIN (" +
                        refKina.tabulka + "seznam as K RIGHT JOIN " +
                        refKina.tabulka + "program as PR ON K.WebId = PR.id_web_kina) ON PO.id_porad = PR.id_porad "
                    + " WHERE " + sqlcmd ;



                // otestuji kolik je zaznamu vyhovujicich hledani, pokud vic jak 100, upozornim
                conn.Open();
                comd.Connection = conn.Conn;
                // vrati pocet radku v postu 
                int pocetVyhledanych = (int)comd.ExecuteScalar();

                // With too many matches the method returns before the grid is touched, so earlier
                // results stay visible and the venue selection is not saved.
                if (pocetVyhledanych > 100)
                {
                    MessageBox.Show(cApp.Lang.GetText("hledej_mnoho"), cApp.Lang.GetText("hledej_nadpis"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // Only the text changes. The parameters stay on the command for the adapter's
                // query.
                comd.CommandText = sqlentity;


                DataSet ds = new DataSet();
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(comd);
                adapter.Fill(ds, "result");



                // The designer columns are removed so the grid generates columns from the query
                // aliases. NastavHlavicky then matches those alias names.
                dataGridViewHledej.Columns.Clear();
                dataGridViewHledej.DataSource = ds;
                dataGridViewHledej.DataMember = "result";
                NastavHlavicky();

                // Saved only after a search succeeds.
                UlozNastaveniSeznamuKin();

            }
            catch (Exception err) // nastala chyba pri hledani
            {
                MessageBox.Show(cApp.Lang.GetText("kina_hledej_chyba"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
            }
            finally
            {
                // Runs on every exit, including the early returns for too many rows or bad dates.
                conn.CloseConnection();
            }
        }


        private void btnHledej_Click(object sender, EventArgs e)
        {
            Hledej();
        }

        /// <summary>
        /// Headers are matched by column name, so this works both for the designer columns and for
        /// columns generated from the query aliases. id and every unknown column, including
        /// id_web_program, are hidden. Hidden cells can still be read by the double-click handler.
        /// </summary>
        private void NastavHlavicky()
        {


            for (int i = 0; i < dataGridViewHledej.ColumnCount; i++)
            {

                if (dataGridViewHledej.Columns[i].Name == "nazev")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_nazev");
                }

                else if (dataGridViewHledej.Columns[i].Name == "datum_od")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_datum_od");
                }
                else if (dataGridViewHledej.Columns[i].Name == "datum_do")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_datum_do");
                }
                else if (dataGridViewHledej.Columns[i].Name == "cas")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_cas");
                }
                else if (dataGridViewHledej.Columns[i].Name == "zeme")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_zeme");
                }
                else if (dataGridViewHledej.Columns[i].Name == "kino")
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_kino");
                }
                else if (dataGridViewHledej.Columns[i].Name == "id") // id programu
                {
                    dataGridViewHledej.Columns[i].HeaderText = cApp.Lang.GetText("kina_hledej_grid_kino");
                    dataGridViewHledej.Columns[i].Visible = false;
                }
                else // vypni viditelnost
                {
                    dataGridViewHledej.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Uses the row of the first selected cell. The detail type is chosen from the same table
        /// prefix the search used.
        /// </summary>
        private  void dataGridViewHledej_DoubleClick(object sender, EventArgs e)
        {
            String id = "";

            id = dataGridViewHledej.Rows[dataGridViewHledej.SelectedCells[0].RowIndex].Cells["id_web_program"].Value.ToString() ;


            if (refKina.tabulka == "kina")
            {
                
                refKina.LoadDetailKultura(id, TypKultury.kina);
            }
            else
            {
                refKina.LoadDetailKultura(id, TypKultury.divadla);
            }
        }

        /// <summary>
        /// Enter runs the same search as the button.
        /// </summary>
        private void txtText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnHledej.Focus();
                Hledej();
            }
        }

        /// <summary>
        /// When checked, the range is today only and editing is locked. Unchecking unlocks the
        /// boxes but leaves today's dates in them.
        /// </summary>
        private void chcDnes_CheckedChanged(object sender, EventArgs e)
        {
            if (chcDnes.Checked)
            {
                txtDatumOd.Text = DateTime.Now.ToShortDateString();
                txtDatumDo.Text = DateTime.Now.ToShortDateString();
                txtDatumOd.Enabled = false;
                txtDatumDo.Enabled = false;
            }
            else
            {
                txtDatumOd.Enabled = true ;
                txtDatumDo.Enabled = true ;
            }
        }

        private void frmKinaHledej_Load(object sender, EventArgs e)
        {

        }
    }
}
