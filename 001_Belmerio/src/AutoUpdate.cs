/*
 * Checks a remote endpoint for a newer application version and opens a download dialog for it.
 * IsNewVersion builds the request from the application version, its integer form and the user
 * name; a reply starting with OK means the version is current, and any other reply is parsed to
 * fill NewVersion and UrlUpdate. Update relies on UrlUpdate having been set by that earlier call.
 * Exceptions and short replies are logged and reported as Error.
 */
using System;
using System.IO;

namespace Belmerio
{
    public class AutoUpdate
    {
        public string NewVersion = "";
        public string UrlUpdate = "";

		public ReturnValue IsNewVersion()
        {
            try
            {
                string strUrl = String.Format(cApp.TVPROGRAM_AUTO_UPDATE, cApp.ApplicationVersion, cApp.ApplicationVersionInteger, cApp.Username);
                string text = cApp.Down.GetUrl(strUrl);

                // Replies shorter than three characters are logged as failures, which also keeps
                // the Substring(0, 2) below in range.
                if (text.Length < 3)
                {
                    cApp.ErrLog.AddLog("Nepodařilo se zkontrolovat novou verzi: " + text);
                    return ReturnValue.Error;
                }

                if (text.Substring(0, 2) == "OK")
                    return ReturnValue.AktualniVerze;

                return parseInput(text);
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new Belmerio.ErrorHandler(ex).GetErrorText());
                return ReturnValue.Error;
            }
        }

        public void Update()
        {
            cApp.Data.ZmenaStavu("close_all");
            frmDownloadUpdate frm = new frmDownloadUpdate();
            frm.DownFilename = this.UrlUpdate;
            // The installer is saved in the temp folder under the file name taken from the end of
            // UrlUpdate.
            frm.PathLocal = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(this.UrlUpdate);

            frm.ShowDialog();
        }

        private ReturnValue parseInput(string input)
        {
			input = input.Replace("\r","");
            string[] arr = input.Split(Char.Parse("\n"));

            for(int i=0; i<arr.Length; i++)
            {
                String s = arr[i];

                String[] parts = s.Split(Char.Parse("|"));

                // Only the first line is examined. With four or more pipe-separated fields, e.g.
                // "a|2.1|b|setup.exe", field 1 becomes NewVersion ("2.1") and field 3 becomes
                // UrlUpdate; otherwise the result is Error.
                if (parts.Length >= 4)
                {
                    this.NewVersion = parts[1];
                    this.UrlUpdate = parts[3];

                    return ReturnValue.ExistujeNove;
                }
                else
                    return ReturnValue.Error;
            }

            return ReturnValue.Error;
        }

        public enum ReturnValue
        {
            Error = 0,
            AktualniVerze = 1,
            ExistujeNove = 2
        }
    }
}
