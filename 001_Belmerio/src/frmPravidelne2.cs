/*
 * Edits one row of the PravidelneUpozorneni table, identified by idPorad. In Load it borrows the
 * input panel of a frmHledej form and passes that form, idPorad and the minutes box to
 * cApp.Data.SetSearchControl. Save writes the search settings back with an UPDATE, then calls
 * cApp.Data.PrepocitejPravidelneUpozorneni; Delete passes removal to cApp.Data. hledej exists only
 * after Load, so saving depends on that order.
 */
using System;
using System.Windows.Forms;
using Belmerio.Controls;
using Belmerio.forms.Modules;
using System.Data.SqlServerCe;

namespace Belmerio
{
    public partial class frmPravidelne : Belmerio.frmBase
    {
        /// <summary>
        /// Key used in the UPDATE's WHERE clause and passed to the delete and load calls.
        /// </summary>
        public int idPorad = 0;
        public DateTime casPozor;

        /// <summary>
        /// Created in Load. Its panelInput is moved into this form, so its controls are read
        /// directly on save, and the designer Dispose disposes this borrowed form as well.
        /// </summary>
        frmHledej hledej;

        public frmPravidelne(int idPoradu)
        {
            InitializeComponent();

            idPorad = idPoradu;
            // The minutes box defaults to "10" when config has no pravidelne_minut_predem.
            // LanguageImplements loads the same value again.
            this.txtMinutPredem.Text = cApp.Data.ConfigGet("pravidelne_minut_predem","10");
        }

        protected override void LanguageImplements()
        {
            base.LanguageImplements();
            this.txtMinutPredem.Text = cApp.Data.ConfigGet("pravidelne_minut_predem","10");
            this.Text = cApp.Lang.GetText("frmPravidelne_Text");
            this.labPozor1.Text = cApp.Lang.GetText("frmPravidelne_pozor1");
            this.labPozor2.Text = cApp.Lang.GetText("frmPravidelne_pozor2");
        }

        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       

        private void frmPravidelne_Load(object sender, EventArgs e)
        {
            // LoadData runs and the time panel is hidden before the panel is moved.
            // SetSearchControl is called last, once the panel sits in this form.
            hledej = new frmHledej();
            hledej.RefMain = cApp.refFrmMain;
            hledej.LoadData();
            hledej.panelInputCas.Visible = false;
            panelInput.Controls.Add(hledej.panelInput);

            cApp.Data.SetSearchControl(hledej, idPorad, txtMinutPredem);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            cApp.Data.UpozorneniPravidelneDelete(idPorad);
            this.Close();
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            
            // The minutes value is parsed from the box, which the TextChanged handler keeps at "0"
            // whenever it holds no non-zero number.
            int minut = Function.StringToInt(txtMinutPredem.Text);

            

            SqlString con = new SqlString();
            try
            {
                
                con.Open();

                SqlCeCommand cmd2 = new SqlCeCommand();
                cmd2.Connection = con.Conn;
                // Search text, flags and indexes go in as parameters. idPorad is an int and is
                // concatenated straight into the WHERE clause.
                cmd2.CommandText = "UPDATE [PravidelneUpozorneni] SET " +
                                                "Minuty=@minuty, " +
                                                "SearchText=@SearchText,[InName]=@InName,[InInfo1]=@InInfo1,[InInfo2]=@InInfo2," +
                                                "[typPoradu]=@typPoradu,[stanice]=@stanice,IndexStanice=@IndexStanice,ChcVlastni=@ChcVlastni "+
                                                "WHERE pkPravidelneUpozorneni=" + idPorad;

                string stanice = "";

                cmd2.Parameters.Add("@SearchText", hledej.txtSearchText.Text.Trim());
                cmd2.Parameters.Add("@InName", Convert.ToBoolean(hledej.chcNazev.Checked));
                cmd2.Parameters.Add("@InInfo1", Convert.ToBoolean(hledej.chcPopis.Checked));
                cmd2.Parameters.Add("@InInfo2", Convert.ToBoolean(hledej.chcPopis2.Checked));
                cmd2.Parameters.Add("@ChcVlastni", Convert.ToBoolean(hledej.chcVlastni.Checked));
                cmd2.Parameters.Add("@Minuty", minut);
                
                // Both combo values are stored as SelectedIndex, so -1 is stored when nothing is
                // selected.
                cmd2.Parameters.Add("@typPoradu", Convert.ToInt32(hledej.cmbTyp.SelectedIndex));
                cmd2.Parameters.Add("@IndexStanice", hledej.cmbVyberStanic.SelectedIndex);

                // Checked stations are joined with "|" in list order, so checked A then B gives
                // "A|B". With none checked the value is an empty string.
                for (int i = 0; i < hledej.lstStanice.CheckedItems.Count; i++)
                {
                    stanice = stanice + (stanice.Length == 0 ? hledej.lstStanice.CheckedItems[i].ToString() : "|" + hledej.lstStanice.CheckedItems[i].ToString());
                }

                cmd2.Parameters.Add("@stanice", stanice);

                cmd2.ExecuteNonQuery();
                cmd2.Dispose();

                // The recompute runs only after the UPDATE succeeds. On any exception the dialog
                // stays open with an error message, and finally closes the connection in both
                // cases.
                cApp.Data.PrepocitejPravidelneUpozorneni();

             
                this.Close();

            }
            catch (Exception err)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
                MessageBox.Show("Error " + err.Message);
            }
            finally
            {
                con.CloseConnection();
            }
        }

        private void txtMinutPredem_TextChanged(object sender, EventArgs e)
        {
            // Any text that does not parse to a non-zero number is replaced with "0". Setting "0"
            // fires this handler once more, but the text is then unchanged, so it stops there. The
            // "0" is selected, so a digit typed next replaces it.
            if (Function.StringToInt(txtMinutPredem.Text) == 0)
            {
                txtMinutPredem.Text = "0";
                txtMinutPredem.SelectAll();
            }
        }

    }
}
