/*
 * Downloads web content as a string or to a file, using WebClients built from the application's
 * proxy settings. Each download call clears LatestError first. On a WebException it records the
 * status there, writes the error to the error log and does not throw, so callers check LatestError
 * after the call.
 */
using System.IO;
using System.Net;

namespace Belmerio
{
    public class cDownload
    {
        private string latestError;
        public string LatestError
        {
            get { return latestError; }
        }

        public cDownload()
        {

        }

        /// <summary>
        /// A WebClient going through the proxy of the settings when it is on. The proxy port
        /// comes from a string setting and is converted with Function.StringToInt.
        /// </summary>
        static public WebClient NovyWebClient()
        {
            WebClient webClient = new WebClient();
            if (cApp.Proxy.isProxy)
            {
                WebProxy proxy = new System.Net.WebProxy(cApp.Proxy.ProxyServerName, Function.StringToInt(cApp.Proxy.ProxyPort));
                proxy.Credentials = new System.Net.NetworkCredential(cApp.Proxy.ProxyUsername, cApp.Proxy.ProxyPassword);
                webClient.Proxy = proxy;
            }
            return webClient;
        }

        /// <summary>
        /// Returns the page text, or an empty string on a WebException. A real page can also be
        /// empty, so a non-empty LatestError is what marks failure; here it holds the raw status
        /// name, while GetUrlToFile stores a translated text.
        /// </summary>
        public string GetUrl(string url)
        {
            cApp.Log.AddDebugLevel2(url);
            latestError = "";
            string filename = "";
            System.Net.WebClient wc = NovyWebClient();
            string s = "";
            try
            {
                s = wc.DownloadString(url);
            }
            catch (System.Net.WebException e)
            {
                latestError = e.Status.ToString();
                cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText("Nelze stáhnout soubor -  " + filename));
                cApp.Log.AddDebugLevel2(new ErrorHandler(e).GetErrorText("Nelze stáhnout soubor -  " + filename));
                return "";
            }
            finally
            {
                // The finally disposes the client on every path, including the early return from
                // the catch.
                wc.Dispose();
            }
            return s;
        }

        public void GetUrlToFile(string url, string filename)
        {
            latestError = "";
            WebClient webClient = NovyWebClient();
            try
            {
                // An existing file is deleted before the download, so after a failed download the
                // previous content at that path is gone.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                webClient.DownloadFile(url, filename);
            }
            catch (System.Net.WebException e)
            {
                // The status name becomes a language key, e.g. status Timeout looks up
                // "web_Timeout".
                latestError = cApp.Lang.GetText("web_" + e.Status.ToString());
                cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText("Nelze stáhnout soubor -  " + url));
            }
            finally
            {
                webClient.Dispose();
            }

        }

        /// <summary>
        /// Null gives an empty string; other text is percent-encoded with the code page in
        /// cApp.FileCodePage.
        /// </summary>
        static public string UrlEncode(string instring)
        {
            if (instring == null)
                return "";
            else
                return System.Web.HttpUtility.UrlEncode(instring, System.Text.Encoding.GetEncoding(cApp.FileCodePage));
        }
    }
}
