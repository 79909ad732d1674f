using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace Belmerio.Tests
{
    /// <summary>
    /// Puts stations and programmes into the test database: stations with parameterised SQL (the
    /// app writes them only from a sign-in reply), programmes through the app's own
    /// DataManager.AktualizujTVStanice as the download does. A programme ends on its start day.
    /// </summary>
    public static class TestData
    {
        public static void Sql(string sql, params object[] nameValue)
        {
            SqlCeConnection conn = new SqlCeConnection();
            conn.ConnectionString = cApp.Data.ConnectionString;
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i + 1 < nameValue.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValue[i], nameValue[i + 1]);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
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
