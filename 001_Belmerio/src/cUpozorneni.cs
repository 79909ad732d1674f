/*
 * Holds one scheduled notice for a program, identified by WebID, and carries it out when it falls
 * due. ProvedUpozorneni first records the notice in the shared static list under a lock, so a
 * second call with the same pkUpozorneni returns early. It then deletes the notice's row and
 * updates the program's notice count. After that it can start an external program, send an SMS on
 * a background thread, and show a frmPozor window unless Type2 is 2. GetTypFromInt and
 * GetIntFromType translate UpozorneniType to and from 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Belmerio
{
    public class cUpozorneni
    {
        int _pkUpozorneni;
        /// <summary>
        /// Controls the window at the end of ProvedUpozorneni: value 2 suppresses it, and any other
        /// value shows it.
        /// </summary>
        private int type2 = 1;
        // 1 = zobrazi okno
        private string execProgram = "";
        DateTime date = DateTime.MinValue;
        DateTime skutecny_do = DateTime.MinValue;
        int webId;
        int fkPravidelne = 0;
        private string phoneNumber = "";
        private string phoneText = "";

        public UpozorneniType Typ;

        
        public string TypString
        {
            get
            {
                // The key is the enum name in lower case after a fixed prefix, so Manualni looks
                // up upozorneni_typ_manualni.
                return cApp.Lang.GetText("upozorneni_typ_"+this.Typ.ToString().ToLower());
            }
        }

        public DateTime Date
        {
            get { return date; }
            set{date = value;}
        }

        public DateTime Porad_Skutecny_do
        {
            get { return skutecny_do; }
            set { skutecny_do = value; }
        }


        public int WebID
        {
            get { return webId; }
            set { webId = value; }
        }
        public int FkPravidelneID
        {
            get { return fkPravidelne; }
            set { fkPravidelne = value; }
        }

        public int Type2
        {
            get { return type2; }
            set { type2 = value; }
        }
        public int pkUpozorneni
        {
            get { return this._pkUpozorneni; }
            set { this._pkUpozorneni = value; }
        }

        public string ExecProgram
        {
            get { return this.execProgram; }
            set { this.execProgram = value; }
        }

        public string PhoneNumber
        {
            get { return this.phoneNumber; }
            set { this.phoneNumber = value; }
        }
        public string PhoneText
        {
            get { return this.phoneText; }
            set { this.phoneText = value; }
        }

        /// <summary>
        /// Unknown codes, such as 5 or -1, fall back to None just like 0.
        /// </summary>
        public static UpozorneniType GetTypFromInt(int typ)
        {
            if (typ == 0)
            {
                return UpozorneniType.None;
            }
            else if (typ == 1)
            {
                return UpozorneniType.Manualni;
            }
            else if (typ == 2)
            {
                return UpozorneniType.Pravidelne;
            }
            return UpozorneniType.None;
        }

        /// <summary>
        /// Inverse of GetTypFromInt; an enum value other than the three listed also yields 0.
        /// </summary>
        public static int GetIntFromType(UpozorneniType typ)
        {
            if (typ == UpozorneniType.None)
            {
                return 0;
            }
            else if (typ == UpozorneniType.Manualni)
            {
                return 1;
            }
            else if (typ == UpozorneniType.Pravidelne)
            {
                return 2;
            }
            return 0;
        }


        /// <summary>
        /// Shared by all instances and used as the lock object; holds each notice already carried
        /// out, matched by pkUpozorneni rather than by reference.
        /// </summary>
        public static List<cUpozorneni> JizNeupozornovat = new List<cUpozorneni>();
        public void ProvedUpozorneni()
        {
            bool neprovest=false;
            lock (JizNeupozornovat)
            {
                if (JizNeupozornovat.FindAll(delegate(cUpozorneni u) { return u.pkUpozorneni == this.pkUpozorneni; }).Count > 0)
                {
                    neprovest = true;
                }
                // Added under the same lock as the check, so a second thread finds it.
                else JizNeupozornovat.Add(this);
                // The delete runs inside the lock whether or not the notice was already listed.
                cApp.Data.UpozorneniDelete(this.pkUpozorneni);
            }
            if (neprovest) return;

            // The program's notice count is read after the delete above and passed to
            // ZmenaUpozorneni together with its WebID.
            cApp.Data.ZmenaUpozorneni(this.WebID, cApp.Data.LoadSeznamUpozorneniProPorad(this.WebID).Count);
            if (this.ExecProgram.Trim().Length > 0)
            {
                try
                {
                    cPolozkaPoradTV porad = cApp.Data.LoadTVporadDetailFromDatabase(this.WebID);
                    string strprog = this.ExecProgram.Trim();
                    strprog = strprog.Replace("{stanice}", porad.Stanice);
                    strprog = strprog.Replace("{nazev}", porad.Nazev);
                    strprog = strprog.Replace("{kanal}", porad.StaniceTV.Chanel);
                    strprog = strprog.Replace("{showview}", porad.ShowView);
                    // The program, in quotes when its path has spaces, then its parameters; a
                    // whole text that names a file is started as it is.
                    string[] spust = System.IO.File.Exists(strprog) ? new string[] { strprog } : strprog.StartsWith("\"") ? strprog.Substring(1).Split(new char[] { '"' }, 2) : strprog.Split(new char[] { ' ' }, 2);
                    // Example: "C:\My App\a.exe" -x has its opening quote removed and splits at
                    // the closing quote into the path and " -x", which is trimmed to -x. notepad
                    // a.txt splits at the first space. A text with no separator starts with empty
                    // arguments.
                    Process.Start(spust[0], spust.Length > 1 ? spust[1].Trim() : "");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nepodařilo se spustit externí program:\r\n" + ex.Message);
                }
            }
            if (this.PhoneNumber.Length > 0)
            {
                // The SMS goes out on its own thread, so sending and logging do not hold up the
                // window below.
                Thread thr = new Thread(SendSMSAlert);
                thr.Start();
            }
            if (this.Type2 == 2) return;
            frmPozor fp = new frmPozor();
            fp.LoadData(this.WebID);
            fp.Show();

        }

        public void SendSMSAlert()
        {            
            SMSsender sms = new SMSsender();
            sms.Password = cApp.Password;
            sms.Username = cApp.Username;
            SqlString conn = new SqlString();
            try
            {
                // Sends first, then logs one SMSLog row with the returned status and the sender's
                // last credit and destination strings. If Send or the insert throws, the error is
                // logged instead, and the connection is still closed in finally.
                SMSsender.ReturnStatus ret = sms.Send(this.PhoneNumber, this.PhoneText,DateTime.Now,cApp.Data.ConfigGet("SMS_email"),cApp.Data.ConfigGet("SMS_odesilatel"));
                conn.Open();
                // The log row's date comes from getdate() on the database side, not from the time
                // passed to Send.
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO SMSLog (Phone,Text,date,status,LastCreditString,LastDestination) VALUES (@phone,@text,getdate(),@status,@LastCreditString,@LastDestination)");
                cmd.Connection = conn.Conn;
                
                cmd.Parameters.Add("@phone", this.PhoneNumber);
                cmd.Parameters.Add("@text", this.PhoneText);
                cmd.Parameters.Add("@status", ret.ToString());
                cmd.Parameters.Add("@LastCreditString", sms.LastCreditString);
                cmd.Parameters.Add("@LastDestination", sms.LastDestinationString);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("GetUpozorneniTed"));
            }
            finally
            {
                conn.CloseConnection();
            }
        }
    }
}
