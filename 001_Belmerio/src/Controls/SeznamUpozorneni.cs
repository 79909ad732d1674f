/*
 * Shows the notifications of one programme in a grid and lets the user delete them one at a time
 * or all at once. LoadData fetches the list through cApp.Data, stores the programme id and binds
 * the list to the grid. Each delete path writes through cApp.Data and then calls LoadData again,
 * so the grid and Upozorneni show what is stored. After each change the new count is reported
 * through cApp.Data.ZmenaUpozorneni. Deletes use the id stored by the last LoadData call, which is
 * 0 before any call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    public partial class SeznamUpozorneni : UserControl
    {

        /// <summary>
        /// This list is also the grid's DataSource, so the delete lookups and PocetUpozorneni read
        /// the same rows the user sees.
        /// </summary>
        public List<cUpozorneni> Upozorneni = new List<cUpozorneni>();

        private int idPorad;

        public SeznamUpozorneni()
        {
            InitializeComponent();
            // The designer's header and button texts are replaced here with localized strings.
            gridUpozorneni.Columns["datum"].HeaderText = cApp.Lang.GetText("frmNastavUpozorneni_grid_datum");
            gridUpozorneni.Columns["typ"].HeaderText = cApp.Lang.GetText("frmNastavUpozorneni_grid_typ");
            btnDelAll.Text = cApp.Lang.GetText("frmNastavUpozorneni_btnDelAll");

            // Without this the grid would add a column for each public property of the bound
            // items, beside the designer columns mapped by DataPropertyName.
            gridUpozorneni.AutoGenerateColumns = false;
        }

        private void SeznamUpozorneni_Load(object sender, EventArgs e)
        {

        }

        public void LoadData(int idPorad)
        {
            this.Upozorneni = cApp.Data.LoadSeznamUpozorneniProPorad(idPorad);
            this.idPorad = idPorad;
            gridUpozorneni.DataSource = this.Upozorneni;
        }

        public void LoadData(cPolozkaPoradTV porad)
        {
            this.LoadData(porad.Id);
        }

        private void gridUpozorneni_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in the X column act; the id is read from the hidden pkUpozorneni
                // column and matched against the loaded list.
                if (e.ColumnIndex == gridUpozorneni.Rows[e.RowIndex].Cells["btnDelete"].ColumnIndex)
                {
                    DataGridViewButtonCell btn = (DataGridViewButtonCell)gridUpozorneni.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    string idUpozorneni = gridUpozorneni.Rows[e.RowIndex].Cells["pkUpozorneni"].Value.ToString();
                    cUpozorneni u = Upozorneni.Find(delegate(cUpozorneni _u) { return _u.pkUpozorneni == int.Parse(idUpozorneni); });

                    if (u == null) { return; }
                    bool isPravidelne = u.Typ == UpozorneniType.Pravidelne ? true : false;

                    // A regular notification is removed through its rule only after the user
                    // confirms, with No as the default; a one-off is deleted at once by its id.
                    if (isPravidelne)
                    {
                        DialogResult dr = MessageBox.Show(cApp.Lang.GetText("existuje_pravidelne"), cApp.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            cApp.Data.UpozorneniPravidelneDelete(u.FkPravidelneID);
                        }
                    }
                    else
                        cApp.Data.UpozorneniDelete(int.Parse(idUpozorneni));

                    //reload data view
                    this.LoadData(this.idPorad);

                    // The count is taken after the reload, e.g. 3 loaded and one deleted reports
                    // 2.
                    cApp.Data.ZmenaUpozorneni(this.idPorad, Upozorneni.Count);
                }
            }
            catch { }
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            //dele vsechny uzivatelske
            cApp.Data.UpozorneniDeletePoradAllRucni(this.idPorad);

            // Manual notifications are deleted and the list reloaded first, so the search below
            // runs only on what remains.
            this.LoadData(this.idPorad);

            List<cUpozorneni> list = Upozorneni.FindAll(_st => _st.Typ == UpozorneniType.Pravidelne);
            if (list.Count > 0)
            {
                DialogResult dr = MessageBox.Show(cApp.Lang.GetText("existuje_pravidelne"), cApp.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (cUpozorneni _up in list)
                    {
                        cApp.Data.UpozorneniPravidelneDelete(_up.FkPravidelneID, false);
                    }
                    this.LoadData(this.idPorad);
                    // The recalculation runs once, after all rules are deleted and the list is
                    // reloaded.
                    cApp.Data.PrepocitejPravidelneUpozorneni();
                }
            }



            cApp.Data.ZmenaUpozorneni(this.idPorad, Upozorneni.Count);

            // onDeleteAll subscribers are called only after the count has been reported.
            if (onDeleteAll != null) onDeleteAll();
        }

        public delegate void DeleteAllUpozorneni();
        public DeleteAllUpozorneni onDeleteAll;

        /// <summary>
        /// The count of the list last loaded, not a new query.
        /// </summary>
        public int PocetUpozorneni
        {
            get { return Upozorneni.Count; }
        }
    }
}
