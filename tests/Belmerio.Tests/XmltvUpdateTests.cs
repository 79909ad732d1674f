/*
 * Covers the built-in XMLTV web server and the update path. The first test starts
 * plugin.MyWebServer on a free port, reads its XML over HTTP, then checks that StopServer frees
 * the port. The second runs AutoUpdate against the local server started by TestData.SpustStandIn,
 * reached through the proxy setting, and lets a subclass of frmDownloadUpdate download the file.
 * The third closes that dialog mid-download and checks the update never starts. The subclass
 * replaces SpustAktualizaci, so nothing is run and the program keeps going.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Belmerio.Tests
{
    [Collection("app")]
    public class XmltvUpdateTests
    {
        [Fact]
        public void WebServerAnswersXmltvAndStopServerClosesThePort()
        {
            TestData.Clear();
            TestData.AddStation(11, "ČT1", 1);
            DateTime zitra = DateTime.Today.AddDays(1);
            // Tomorrow at 10:00 and three days ahead; the second lies beyond what the server
            // sends.
            TestData.AddPrograms(TestData.Program(1001, "ČT1", zitra.AddHours(10), 60, "Zprávy", "zpr"),
                                 TestData.Program(1002, "ČT1", DateTime.Today.AddDays(3).AddHours(10), 60, "Pozdě", "zpr"));
            int port = TestData.VolnyPort();

            plugin.MyWebServer server = new plugin.MyWebServer(port);
            try
            {
                WebClient wc = new WebClient();
                // No proxy, so the request goes straight to the loopback server whatever proxy the
                // system or cApp has set.
                wc.Proxy = null;
                // UTF-8 decoding keeps the Czech names intact for the comparisons below.
                wc.Encoding = System.Text.Encoding.UTF8;
                string text = wc.DownloadString("http://127.0.0.1:" + port + "/");
                Assert.StartsWith("text/xml", wc.ResponseHeaders["Content-Type"]);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(text);

                // A channel id joins a fixed prefix with the station's Id from cApp's list.
                string kanal = "tv.tvguide.example." + cApp.StaniceTV[0].Id;
                Assert.Equal("ČT1", doc.SelectSingleNode("/tv/channel[@id='" + kanal + "']/display-name").InnerText);
                XmlNodeList porady = doc.SelectNodes("/tv/programme");
                Assert.Equal(1, porady.Count); // the one after 48 hours is left out
                Assert.Equal(kanal, porady[0].Attributes["channel"].Value);
                // The start attribute is the programme's local start written as yyyyMMddHHmmss, so
                // tomorrow at 10:00 ends in 100000.
                Assert.Equal(zitra.AddHours(10).ToString("yyyyMMddHHmmss"), porady[0].Attributes["start"].Value);
                Assert.Equal("Zprávy", porady[0].SelectSingleNode("title").InnerText);
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion above fails.
                server.StopServer();
            }

            // Running may stay true briefly after StopServer, so this waits up to 100 × 100 ms.
            // After that, a connect to the port must be refused.
            for (int i = 0; i < 100 && server.Running; i++)
                Thread.Sleep(100);
            Assert.False(server.Running);
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }

        /// <summary>
        /// Keeps the download and stops where the real form starts the file and ends the program.
        /// </summary>
        private class frmDownloadUpdateTest : frmDownloadUpdate
        {
            /// <summary>
            /// Set only when the download finished and reached the point where the real form starts
            /// the update.
            /// </summary>
            public bool Spusteno;

            /// <summary>
            /// Closing the form here ends ShowDialog, so the test carries on after a finished
            /// download.
            /// </summary>
            protected override void SpustAktualizaci()
            {
                Spusteno = true;
                this.Close();
            }
        }

        [Fact]
        public void UpdateCheckOffersANewerVersionAndDownloadsItToPathLocal()
        {
            string data = Path.Combine(AppFixture.ConfigHome, "standin-update");
            Directory.CreateDirectory(data);
            // Contents of the update file the server hands out; compared with the downloaded copy
            // at the end.
            File.WriteAllText(Path.Combine(data, "setup365.exe"), "nova verze");
            int port;
            Process server = TestData.SpustStandIn(data, out port);
            cKonfiguraceProxy puvodni = cApp.Proxy;
            // The proxy fields point at the local server, so the update check and the download
            // reach it.
            cApp.Proxy = new cKonfiguraceProxy { isProxy = true, ProxyServerName = "127.0.0.1", ProxyPort = port.ToString() };
            try
            {
                // the same version: nothing offered
                File.WriteAllText(Path.Combine(data, "version.txt"), cApp.ApplicationVersion + "\nsetup365.exe\n");
                // version.txt holds the version on its first line and the file name on its second.
                // The same AutoUpdate object is reused for both checks, so the second call
                // replaces the first one's result.
                AutoUpdate au = new AutoUpdate();
                Assert.Equal(AutoUpdate.ReturnValue.AktualniVerze, au.IsNewVersion());
                Assert.Equal("", au.UrlUpdate);

                // a newer one: offered, and the form downloads it
                File.WriteAllText(Path.Combine(data, "version.txt"), "999.0.0\nsetup365.exe\n");
                Assert.Equal(AutoUpdate.ReturnValue.ExistujeNove, au.IsNewVersion());
                Assert.Equal("999.0.0", au.NewVersion);

                frmDownloadUpdateTest frm = new frmDownloadUpdateTest();
                frm.DownFilename = au.UrlUpdate;
                frm.PathLocal = Path.Combine(data, "stazeno.exe");
                // ShowDialog returns when the overridden SpustAktualizaci closes the form after
                // the download.
                frm.ShowDialog();
                Assert.True(frm.Spusteno);
                Assert.Equal("nova verze", File.ReadAllText(frm.PathLocal));
            }
            finally
            {
                // The proxy is restored and the server process killed even when a check fails.
                cApp.Proxy = puvodni;
                server.Kill();
            }
        }

        [Fact]
        public void ClosingTheDownloadDialogCancelsTheUpdate()
        {
            // A raw listener acts as an HTTP server that promises 2000 bytes, sends 1000, pauses a
            // second and only then sends the rest.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            ThreadPool.QueueUserWorkItem(delegate
            {
                using (Socket s = server.AcceptSocket())
                {
                    s.Receive(new byte[4096]);
                    s.Send(System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2000\r\n\r\n" + new string('x', 1000)));
                    Thread.Sleep(1000);
                    s.Send(System.Text.Encoding.ASCII.GetBytes(new string('x', 1000)));
                }
            });

            frmDownloadUpdateTest frm = new frmDownloadUpdateTest();
            frm.DownFilename = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/update/update7/setup365.exe";
            frm.PathLocal = Path.Combine(AppFixture.ConfigHome, "zruseno.exe");
            // After 300 ms, well inside the 1 s pause, the dialog is closed while the body is only
            // half received.
            System.Windows.Forms.Timer zavrit = new System.Windows.Forms.Timer();
            zavrit.Interval = 300;
            zavrit.Tick += delegate { zavrit.Stop(); frm.Close(); };
            zavrit.Start();
            frm.ShowDialog();
            // For 2 s after the dialog closes, pending messages are processed, long enough for the
            // second 1000 bytes to arrive at about 1 s. If the download still completed,
            // SpustAktualizaci would set Spusteno.
            for (DateTime konec = DateTime.Now.AddSeconds(2); DateTime.Now < konec; Thread.Sleep(50))
                Application.DoEvents();
            server.Stop();
            Assert.False(frm.Spusteno);
        }
    }
}
