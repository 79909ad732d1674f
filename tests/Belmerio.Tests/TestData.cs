using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Belmerio.Tests
{
    /// <summary>
    /// Puts stations and programmes into the test database: stations with parameterised SQL (the
    /// app writes them only from a sign-in reply), programmes through the app's own
    /// DataManager.AktualizujTVStanice as the download does.
    /// Also reads single values back, and starts the stand-in server on a free port.
    /// </summary>
    public static class TestData
    {
        public static void Sql(string sql, params object[] nameValue)
        {
            Prikaz(sql, nameValue, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// The first column of the first row the query returns (ExecuteScalar).
        /// </summary>
        public static object Hodnota(string sql, params object[] nameValue)
        {
            return Prikaz(sql, nameValue, cmd => cmd.ExecuteScalar());
        }

        private static object Prikaz(string sql, object[] nameValue, Func<SqlCeCommand, object> proved)
        {
            SqlCeConnection conn = new SqlCeConnection();
            conn.ConnectionString = cApp.Data.ConnectionString;
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i + 1 < nameValue.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValue[i], nameValue[i + 1]);
                return proved(cmd);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// A loopback port nothing listens on (at the time of the call).
        /// </summary>
        public static int VolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Starts the stand-in server (stubs/server/server.py) on a free port, serving dataDir, and
        /// returns once the port answers (up to about 10 s). Its standard error (a line for each
        /// request) is read asynchronously: handlers added to ErrorDataReceived get it. The caller
        /// ends the process.
        /// </summary>
        public static Process SpustStandIn(string dataDir, out int port)
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "stubs", "server", "server.py")))
                d = d.Parent;
            string script = Path.Combine(d.FullName, "stubs", "server", "server.py");
            port = VolnyPort();
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + script + "\" --port " + port + " --data \"" + dataDir + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            Process server = Process.Start(psi);
            server.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return server;
        }

        /// <summary>
        /// Empties the listings, stations and reminders, and forgets the app's cached station lists.
        /// </summary>
        public static void Clear()
        {
            foreach (string t in new[] { "ProgramTV", "OdkazyTV", "StationTV", "Upozorneni", "UpozorneniNeupozornovat", "PravidelneUpozorneni", "PravidelneUpozorneniStaniceTemp" })
                Sql("DELETE FROM " + t);
            cApp.ReloadStaniceTV();
        }

        public static void AddStation(long webId, string name, int order)
        {
            Sql("INSERT INTO StationTV ([Name],[WebID],[Logo],[Chanel],[Display],[Order],[Enabled],[LastUpdate]) VALUES (@n,@id,@l,'',1,@o,1,@u)",
                "@n", name, "@id", webId, "@l", "logo" + webId + ".gif", "@o", order, "@u", DateTime.Now);
            cApp.ReloadStaniceTV();
        }

        public static cPolozkaPoradTV Program(int id, string stanice, DateTime od, int minut, string nazev, string typ)
        {
            cPolozkaPoradTV p = new cPolozkaPoradTV();
            p.Id = id;
            p.Stanice = stanice;
            p.Datum = od.Date;
            p.CasOd = od.ToString("H.mm");
            p.CasDo = od.AddMinutes(minut).ToString("H.mm");
            p.Nazev = nazev;
            p.Typ = typ;
            p.Info1 = "Popis " + nazev;
            p.Info2 = "";
            p.STDZ = "";
            p.Obr1 = "";
            p.Obr2 = "";
            p.Link = "";
            p.Hodnoceni = "5";
            p.ShowView = "1234";
            p.NazevOriginal = "";
            p.LinkRecenze = "";
            p.LinkTrailer = "";
            return p;
        }

        public static void AddPrograms(params cPolozkaPoradTV[] porady)
        {
            cApp.Data.AktualizujTVStanice(new List<cPolozkaPoradTV>(porady));
        }
    }
}
