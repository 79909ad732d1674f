/*
 * Lets the user set an alert for one TV programme. It shows the programme's name, station and
 * start, takes either a lead time in minutes or an exact alert time, and can also take an external
 * program path or an SMS recipient and text. It then saves either a one-off alert or a recurring
 * rule. The two time boxes are kept in step by PrepoctiMinuty and PrepoctiMinuty2, with the
 * nemenMinuty and nemenDatum flags stopping their TextChanged handlers from feeding each other,
 * and casPozor holding the shared computed time. Load calls LoadForm to fill the controls from
 * Porad, and the Nastavit button calls Nastav, which validates, writes through cApp.Data and
 * closes the dialog only on success.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Belmerio.Controls;
using System.Data.SqlServerCe;

namespace Belmerio
{
    public partial class frmNastavUpozorneni : frmBase
    {
        /// <summary>
        /// The programme being alerted on. LoadForm, Nastav and the handlers read its Nazev,
        /// Stanice, SkutecnyOd, SkutecnyDo and Id, so it must be set before Load fires.
        /// </summary>
        public cPolozkaPoradTV Porad;

        /// <summary>
        /// Loads the programme by id through cApp.Data and otherwise sets up like the other
        /// constructor. vice restores the last wide or narrow layout choice.
        /// </summary>
        public frmNastavUpozorneni(int idPoradu)
        {
            InitializeComponent();
            Porad = cApp.Data.LoadTVporadDetailFromDatabase(idPoradu);
            vice = cApp.ConfUpozorneniVice;
            // The dialog closes when the list reports that all alerts were deleted.
            SeznamUpozorneni.onDeleteAll += new Controls.SeznamUpozorneni.DeleteAllUpozorneni(OnDeleteAllPozor);
        }

        public frmNastavUpozorneni(cPolozkaPoradTV porad)
        {
            InitializeComponent();
            Porad = porad;
            vice = cApp.ConfUpozorneniVice;
            SeznamUpozorneni.onDeleteAll += new Controls.SeznamUpozorneni.DeleteAllUpozorneni(OnDeleteAllPozor);
        }

        private void OnDeleteAllPozor()
        {
            this.Close();
        }

        /// <summary>
        /// Replaces the designer texts with localized ones, then applies the stored width via
        /// SetVice. The browse button and help link keep literal symbols.
        /// </summary>
        protected override void LanguageImplements()
        {
            base.LanguageImplements();
            this.Text = cApp.Lang.GetText("frmNastavUpozorneni_Text");
            this.labPoradInfo.Text = cApp.Lang.GetText("frmNastavUpozorneni_porad");
            this.labItem1.Text = cApp.Lang.GetText("frmNastavUpozorneni_lab1");
            this.labItem2.Text = cApp.Lang.GetText("frmNastavUpozorneni_lab2");
            this.labItem3.Text = cApp.Lang.GetText("frmNastavUpozorneni_lab3");
            this.labItem4.Text = cApp.Lang.GetText("frmNastavUpozorneni_lab4");
            this.chcNahravat.Text = cApp.Lang.GetText("frmNastavUpozorneni_chcNahravat");
            this.btnNastavit.Text = cApp.Lang.GetText("frmNastavUpozorneni_btnNastavit");
            this.btnCancel.Text = cApp.Lang.GetText("Cancel_Form");
            this.labError.Text = cApp.Lang.GetText("frmNastavUpozorneni_nelze_upo");
            this.btnProchazet.Text = "...";
            this.linkSMS.Text = cApp.Lang.GetText("frmNastavUpozorneni_linkSMS");
            this.linkHelp.Text = "?";
            SetVice();
        }

        private void LoadUpozorneniNaPorad()
        {


        }

        /// <summary>
        /// Order matters here: txtMinuty is set before PrepoctiMinuty so txtDatum follows the
        /// configured lead time, and the list is loaded before its count decides whether labItem4
        /// is shown.
        /// </summary>
        public void LoadForm()
        {
            // Moved off screen rather than hidden; it stays the form's CancelButton, so Escape
            // still closes the dialog.
            btnCancel.Left = -10000;

            // At this collapsed height the alert list area, which starts at y 228, is cut off.
            this.Height = 250;
            
            
            labPorad.Text = "";
            // Shows three lines: the name, the station, and the start as day.month hour:minute.
            labPorad.Text += Porad.Nazev + "\r\n" + Porad.Stanice + "\r\n" + Porad.SkutecnyOd.ToString("dd.MM HH:mm") + "\r\n";
            
            txtMinuty.Text = cApp.UpozorneniPredem.ToString();

            SeznamUpozorneni.LoadData(Porad);

            // Setting txtMinuty raises TextChanged only when the text actually changes, so this
            // explicit call covers the case where it already held the same value.
            PrepoctiMinuty();

           
            // Once now is at or past SkutecnyOd, no one-off alert can be set, so the error label
            // is shown and the button and list are disabled.
            if (DateTime.Compare(DateTime.Now, Porad.SkutecnyOd) >= 0)         
            {
                labError.Visible = true;
                btnNastavit.Enabled = false;
                SeznamUpozorneni.Enabled = false;
            }
            else
            {
                labError.Visible = false;

            }


            // The button that toggles the list appears only when the programme already has alerts.
            if (SeznamUpozorneni.Upozorneni.Count == 0)
                labItem4.Visible = false;
            else
            {
                labItem4.Visible = true;

            }
        }


        private void frmNastavUpozorneni_Load(object sender, EventArgs e)
        {
            LoadForm();
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void btnProchazet_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                DialogResult r = dialog.ShowDialog();
                
                if (r == DialogResult.OK)
                {
                    this.txtCesta.Text = dialog.FileName;

                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// chcNoAlert is offered only when SMS or the external program replaces the window.
        /// Unchecking clears the path, so Nastav stores an empty ExecProgram.
        /// </summary>
        private void chcNahravat_CheckedChanged(object sender, EventArgs e)
        {
            chcNoAlert.Enabled = chcSMS.Checked || chcNahravat.Checked;
            if (!chcNahravat.Enabled)
                chcNoAlert.Checked = false;
            txtCesta.Enabled = chcNahravat.Checked;
            btnProchazet.Enabled = chcNahravat.Checked;

            if (!chcNahravat.Checked)
                txtCesta.Text = "";

        }

        /// <summary>
        /// Returns true when something was saved, so the caller can close the dialog. The recurring
        /// branch returns early. The one-off path checks in turn the phone, a started programme,
        /// the date parse, a past date, the end time and a duplicate, then inserts. Each failing
        /// branch resets the cursor and shows a message.
        /// </summary>
        public Boolean Nastav()
        {

            // A recurring rule is stored in PravidelneUpozorneni and matches on the programme name
            // only; the SMS, path and date fields play no part in it.
            if (chcPravidlne.Checked)
            {
                SqlString sql = new SqlString();
                try
                {
                    sql.Open();

                    SqlCeCommand sqlCommand = new SqlCeCommand();
                    sqlCommand.Connection = sql.Conn;

                    sqlCommand.CommandText = @"INSERT INTO [PravidelneUpozorneni] (SearchText,[InName],[InInfo1],[InInfo2],[typPoradu],[stanice],IndexStanice,ChcVlastni,Minuty) VALUES 
                    (@SearchText,@InName,@InInfo1,@InInfo2,0,@stanice,0,@ChcVlastni,@Minuty)";

                    string nazevPoradu;              

                    nazevPoradu = Function.ZiskejProReprizu(Porad.Nazev);

                    sqlCommand.Parameters.Add("@SearchText", nazevPoradu);
                    sqlCommand.Parameters.Add("@InName", true);
                    sqlCommand.Parameters.Add("@InInfo1", false);
                    sqlCommand.Parameters.Add("@InInfo2", false);
                    sqlCommand.Parameters.Add("@ChcVlastni", false);
                    sqlCommand.Parameters.Add("@Minuty", Function.StringToInt(txtMinuty.Text));
                    // The station parameter is empty and IndexStanice is fixed at 0 in the
                    // statement.
                    string stanice = "";

                    sqlCommand.Parameters.Add("@stanice", stanice);
                    sqlCommand.ExecuteNonQuery();


                    // The "don't alert" entry is removed first, then recurring alerts are
                    // recomputed. The list is reloaded after that so PocetUpozorneni counts the
                    // new alerts before it is reported.
                    cApp.Data.NeupozornovatDelete(Porad.Id);
                    cApp.Data.PrepocitejPravidelneUpozorneni();


                    SeznamUpozorneni.LoadData(Porad);
                    cApp.Data.ZmenaUpozorneni(Porad.Id, SeznamUpozorneni.PocetUpozorneni);
                    this.Cursor = Cursors.Default;
                    return true;

                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                    MessageBox.Show("Chyba v uložení pravidelného upozornění");
                    return false;
                }
                finally
                {
                    // The connection is closed on both the success and the failure path.
                    sql.CloseConnection();
                }
            }

            
            if (chcSMS.Checked)
            {
                if (!Function.IsPhoneNumber(txtSMSPrijemce.Text))
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(
                        cApp.Lang.GetText("frmNastavUpozorneni_err_phone"), 
                        cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }


            // Checked again because the dialog may have stayed open past the programme's start.
            if (DateTime.Compare(DateTime.Now, Porad.SkutecnyOd) >= 0)
            {
                labError.Visible = true;
                btnNastavit.Enabled = false;
                this.Cursor = Cursors.Default;
                return false;
            }
            else
            {
                labError.Visible = false;
            }


            cUpozorneni u = new cUpozorneni();
            try
            {
                // Parsed afresh from the text, so a manual edit that PrepoctiMinuty2 could not
                // parse is caught here rather than using a stale casPozor.
                casPozor = DateTime.Parse(txtDatum.Text);

            }
            catch
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(cApp.Lang.GetText("frmNastavUpozorneni_err_date"), 
                    cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            

            if (casPozor < DateTime.Now)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(cApp.Lang.GetText("frmNastavUpozorneni_nelze_upo5"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // An alert at or after the end is rejected. For a 20:00–21:00 programme, 21:00 gives
            // iza 0 and fails, while 20:30 passes. On rejection the boxes reset to the configured
            // lead time.
            int iza = DateTime.Compare(casPozor, Porad.SkutecnyDo);

            if (iza >= 0)
            {

                MessageBox.Show(cApp.Lang.GetText("frmNastavUpozorneni_nelze_upo2"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtMinuty.Text = cApp.UpozorneniPredem.ToString();
                SeznamUpozorneni.LoadData(Porad);

                PrepoctiMinuty();

                this.Cursor = Cursors.Default;

                return false;
            }

            u.Date = casPozor;            
            u.ExecProgram = txtCesta.Text;
            u.Typ = UpozorneniType.Manualni;
            u.WebID = Porad.Id;

            // Type2 becomes 2 only when chcNoAlert is both checked and enabled; otherwise
            // cUpozorneni's default stays.
            if (chcNoAlert.Checked && chcNoAlert.Enabled)
                u.Type2 = 2;

            if (chcSMS.Checked)
            {
                u.PhoneNumber = txtSMSPrijemce.Text;
                u.PhoneText = txtSMSText.Text;
            }

            


            if (cApp.Data.UpozorneniExist(u))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(cApp.Lang.GetText("frmNastavUpozorneni_existuje"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;

            }


            if (!cApp.Data.UpozorneniInsert(u))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(cApp.Lang.GetText("frmNastavUpozorneni_err_save"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The lead time becomes the new default only after a successful insert, and only when
            // it changed.
            if (txtMinuty.Text != cApp.UpozorneniPredem.ToString())
            {
                cApp.Data.ConfigSet("UpozorneniPocetMinut", Function.StringToInt(txtMinuty.Text).ToString());
                cApp.UpozorneniPredem = Function.StringToInt(txtMinuty.Text);
            }

            // The recipient is remembered so chcSMS_CheckedChanged can prefill it next time.
            if (chcSMS.Checked)
                cApp.Data.ConfigSet("SMS_prijemce", txtSMSPrijemce.Text);

            // Plus one because the list is not reloaded after the insert, so its count lacks the
            // new alert.
            cApp.Data.ZmenaUpozorneni(Porad.Id, SeznamUpozorneni.PocetUpozorneni + 1);

            this.Cursor = Cursors.Default;
        
            return true;
        }

        private void btnNastavit_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (Nastav())
                this.Close();

            this.Cursor = Cursors.Default;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// A pink background flags a non-empty recipient that Function.IsPhoneNumber rejects; an
        /// empty box stays white. Nastav repeats the check before saving.
        /// </summary>
        private void txtSMSPrijemce_TextChanged(object sender, EventArgs e)
        {
            if (txtSMSPrijemce.Text != "")
            {
                if (Function.IsPhoneNumber(txtSMSPrijemce.Text))
                {
                    txtSMSPrijemce.BackColor = Color.White;
                }
                else
                {
                    txtSMSPrijemce.BackColor = Color.FromArgb(255, 192, 192);
                }
            }
            else
            {
                txtSMSPrijemce.BackColor = Color.White;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// True when the wide layout with the options column is shown; it is saved to
        /// cApp.ConfUpozorneniVice so the next dialog opens the same way.
        /// </summary>
        bool vice;

        private void btnVice_Click(object sender, EventArgs e)
        {
            vice = !vice;
            cApp.ConfUpozorneniVice = vice;
            SetVice();

        }

        /// <summary>
        /// At width 339 only the left column fits; 676 reveals the program and SMS options placed
        /// at x 362 to 662.
        /// </summary>
        private void SetVice()
        {
            if (vice)
            {
                btnVice.Text = "<<";
                this.Width = 676;

            }
            else
            {
                btnVice.Text = ">>";
                this.Width = 339;
            }
        }

        private void chcSMS_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turning SMS on prefills the stored recipient and the SMS_text template, falling back to
        /// localized text, with {nazev_poradu}, {stanice} and {cas_od} (start as HH:mm) filled in.
        /// Turning it off clears both boxes.
        /// </summary>
        private void chcSMS_CheckedChanged(object sender, EventArgs e)
        {
            chcNoAlert.Enabled = chcSMS.Checked || chcNahravat.Checked;
            if (!chcNahravat.Enabled)
                chcNoAlert.Checked = false;
            txtSMSText.Enabled = chcSMS.Checked;
            txtSMSPrijemce.Enabled = chcSMS.Checked;

            if (!chcSMS.Checked)
            {
                txtSMSPrijemce.Text = "";
                txtSMSText.Text = "";
                
            }
            else 
            {
                txtSMSPrijemce.Text = cApp.Data.ConfigGet("SMS_prijemce");

                txtSMSText.Text = cApp.Data.ConfigGet("SMS_text", cApp.Lang.GetText("sms_text_def"))
                       .Replace("{nazev_poradu}", Porad.Nazev)
                       .Replace("{stanice}", Porad.Stanice)
                       .Replace("{cas_od}", Porad.SkutecnyOd.ToString("HH:mm"));
            }
        }

        private void linkSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(cApp.SMS_CENIK_ADRESS);
        }

        /// <summary>
        /// Re-entrancy guards: nemenMinuty is set while PrepoctiMinuty writes txtDatum, and
        /// nemenDatum while PrepoctiMinuty2 writes txtMinuty, so each edit updates the other box
        /// once without looping.
        /// </summary>
        bool nemenMinuty = false;
        bool nemenDatum = false;

        private void txtDatum_TextChanged(object sender, EventArgs e)
        {
            if (nemenMinuty) return;

            PrepoctiMinuty2();
        }

        /// <summary>
        /// The alert time last derived from either box; Nastav overwrites it with a fresh parse
        /// before using it.
        /// </summary>
        public DateTime casPozor;

        /// <summary>
        /// The alert time is the start minus the minutes; for a 20:00 start and "15", txtDatum
        /// shows 19:45.
        /// </summary>
        private void PrepoctiMinuty()
        {
            casPozor = Porad.SkutecnyOd.AddMinutes(-Function.StringToInt(txtMinuty.Text));
            nemenMinuty = true;
            txtDatum.Text = casPozor.ToShortDateString() + " " + casPozor.ToShortTimeString();
            nemenMinuty = false;
        }

        /// <summary>
        /// The inverse of PrepoctiMinuty: the minutes are the negated Function.DateDiff between
        /// casPozor and the start, formatted with ###0 (no grouping; zero shows as 0). Text that
        /// won't parse leaves casPozor and the minutes unchanged.
        /// </summary>
        private void PrepoctiMinuty2()
        {
            DateTime dt;

            try
            {
                dt = DateTime.Parse(txtDatum.Text, cApp.CurrentCulture);
            }
            catch { return; }

            casPozor = dt;
            nemenDatum = true;
            txtMinuty.Text = (-Function.DateDiff("m", casPozor, Porad.SkutecnyOd)).ToString("###0");
            nemenDatum = false;

        }

        private void txtMinuty_TextChanged(object sender, EventArgs e)
        {
            if (nemenDatum) return;

            PrepoctiMinuty();
        }


        /// <summary>
        /// Recurring mode disables the date, SMS, program and no-window options because the
        /// recurring branch of Nastav ignores them. It re-enables Nastavit even after the start,
        /// since the rule isn't tied to this airing. Unchecking reapplies the started check.
        /// </summary>
        private void chcPravidlne_CheckedChanged(object sender, EventArgs e)
        {
            txtDatum.Enabled = !chcPravidlne.Checked;
            chcNoAlert.Enabled = !chcPravidlne.Checked && (chcSMS.Checked || chcNahravat.Checked);
            chcSMS.Enabled = !chcPravidlne.Checked;
            chcNahravat.Enabled = !chcPravidlne.Checked;
            labSMS1.Enabled = !chcPravidlne.Checked;
            labSMS3.Enabled = !chcPravidlne.Checked;

            if (chcPravidlne.Checked)
            {
                chcNoAlert.Checked = false;
                labError.Visible = false;
                btnNastavit.Enabled = true;
                SeznamUpozorneni.Enabled = true;
            }
            else
            {
                if (DateTime.Compare(DateTime.Now, Porad.SkutecnyOd) >= 0)
                {
                    labError.Visible = true;
                    btnNastavit.Enabled = false;
                    SeznamUpozorneni.Enabled = false;

                }
                else
                {
                    labError.Visible = false;
                }
            }
        }

        private void labItem4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {



        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmNastavUpozorneniHelp help = new frmNastavUpozorneniHelp();
            help.ShowDialog();
        }

        /// <summary>
        /// The form grows from 250 to 450 so the list at y 228, 185 high, fits.
        /// </summary>
        private void labItem4_Click(object sender, EventArgs e)
        {
            SeznamUpozorneni.Visible = !SeznamUpozorneni.Visible;
            if (SeznamUpozorneni.Visible)
                this.Height = 450;
            else
                this.Height = 250;

        }

    }
}
