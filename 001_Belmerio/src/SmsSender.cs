/*
 * Sends text messages through an HTTP gateway with a two-request handshake. The first request
 * carries the user name and returns a key. That key is hashed together with the password and fixed
 * literals to build the auth value for the second request. The second reply is parsed into a
 * ReturnStatus, and its second and third lines are kept as the last credit and destination
 * strings. CheckCredit sends that request with empty message fields to read the credit, while Send
 * fills them in. Username and Password must be set before either call.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;

namespace Belmerio
{
    public class SMSsender
    {
        private string URL_Key = "http://www.sms.cz/brana/?jmeno={0}";
        private string URL_SendMsg = "http://www.sms.cz/brana/?jmeno={0}&auth={1}&mobil={2}&zprava={3}&cas={4}&dorucenka={5}&identifikace={6}&type=daltedor";
        private string username = "";
        private string password = "";
        private string lastCreditString = "";
        private string lastDestinationString = "";

        public string Username
        {
            get { return username; }
            set { username = value;}
        }

        public string LastCreditString
        {
            get { return lastCreditString; }
        }

        public string LastDestinationString
        {
            get { return lastDestinationString; }
        }

        public string Password
        {
            get { return password; }
            set { password = value;}
        }

        public ReturnStatus CheckCredit()
        {
            WebClient wc = new WebClient();
            string requestKey = "";
            string responseKey = "";

            requestKey = string.Format(URL_Key, username);
            responseKey = wc.DownloadString(requestKey);
            // The auth string depends on the key just downloaded, so it is rebuilt on every call
            // and the two downloads must run in this order.
            string authString = this.MD5("externibrana" + responseKey + password + "overeniMD5");

            //prazdne sms...
            requestKey = string.Format(URL_SendMsg, new object[] {username,authString,"","","","","" });
            responseKey = wc.DownloadString(requestKey);
            ReturnStatus ret = ParseReturnValue(responseKey);

            // An ErrorCredit reply is reported as OK with the credit text set to "0 Kč", so
            // callers see zero credit instead of an error.
            if(ret==ReturnStatus.ErrorCredit)
            {
                lastCreditString = "0 Kč";
                return ReturnStatus.OK;
            }

            return ret;
        }

        /// <summary>
        /// vyhodnoceni navratove hodnoty
        /// </summary>
        private ReturnStatus ParseReturnValue(string retValue)
        {
            if (retValue == "ERR-CREDIT")
                return ReturnStatus.ErrorCredit;
            if (retValue == "ERR-PASS")
                return ReturnStatus.ErrorPassword;
            if (retValue == "ERR-DEST")
                return ReturnStatus.ErrorDestination;
            if (retValue == "ERR")
                return ReturnStatus.Error;

            ReturnStatus stav = ReturnStatus.None;

            StringReader reader = new StringReader(retValue);
            int radek = 1;
            string s;
            while((s = reader.ReadLine())!=null)
            {
                switch(radek)
                {
                    case 1:
                        if(s=="OK")
                            stav = ReturnStatus.OK;

                        break;
                    case 2:
                        lastCreditString = s;
                        break;
                    case 3:
                        lastDestinationString = s;
                        break;
                }

                radek++;
            }
            reader.Close();

            return stav;
        }

        public ReturnStatus Send(string destination, string message, DateTime sendTime, string emailAdviceDelivery, string sender)
        {

            WebClient wc = new WebClient();
            string requestKey = "";
            string responseKey = "";

            requestKey = string.Format(URL_Key, username);
            responseKey = wc.DownloadString(requestKey);
            string authString = this.MD5("externibrana" + responseKey + password + "overeniMD5");
            // Only the destination and message pass through UrlEncode as Windows-1250; the time,
            // delivery-advice and sender values go into the URL as they are.
            requestKey = string.Format(URL_SendMsg, new object[] {username,authString,UrlEncode(destination),UrlEncode(message),sendTime.ToString(" yyyy-MM-dd HH:mm:ss"),emailAdviceDelivery,sender});
            responseKey = wc.DownloadString(requestKey);
            return ParseReturnValue(responseKey);
        }

        private string UrlEncode(string instring)
        {
            return HttpUtility.UrlEncode(instring, System.Text.Encoding.GetEncoding(1250));
        }

        
        /// <summary>
        /// vygenerovani MD5 hash ze stringu
        /// </summary>
        private string MD5(string password)
        {
            // A null input returns an empty string instead of a hash.
            if (password == null)
                return "";

            try
            {
               byte[] asciiBytes = System.Text.Encoding.Default.GetBytes(password);
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hashedBytes = md5.ComputeHash(asciiBytes);
                string hashedString = "";
                foreach(byte b in hashedBytes)
                {
                    // Bytes below 16 are zero-padded, so each byte gives two lowercase hex
                    // characters, e.g. 10 gives "0a", and the 16-byte hash becomes 32 characters.
                    if (b < 16)
                        hashedString += "0" + b.ToString("x");
                    else
                        hashedString += b.ToString("x");
                }
                return hashedString;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public enum ReturnStatus
        {
            None = 0,
            ErrorCredit = 1,
            ErrorPassword = 2,
            ErrorDestination = 3,
            Error = 4,
            OK = 100
        }
    }
}
