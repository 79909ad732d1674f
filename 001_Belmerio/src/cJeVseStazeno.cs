/*
 * Checks whether TV listings are in the local SQL Server Compact database, for one date or for
 * every day in the window from GetDateList. Each check opens its own SqlString connection, fills a
 * DataSet from one grouped query, and closes the connection in finally. Errors are logged and
 * reported as false. The per-date check can also collect the enabled, displayed stations that have
 * no listings on that date.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Collections;

namespace Belmerio
{
    public class cJeVseStazeno
    {
        private ArrayList chybejiciTVStanice = new ArrayList();
        public ArrayList ChybejiciTVStanice { get { return chybejiciTVStanice; } }
        public cJeVseStazeno()
        {

         }
        public bool JeVseStazenoProdatumTV(DateTime datum)
        {
            return JeVseStazenoProdatumTV(datum, null);
        }
        /// <summary>
        /// pouzeStanice, when given, receives one entry per enabled, displayed station with no
        /// listings on datum; a null list skips that check.
        /// </summary>
        public bool JeVseStazenoProdatumTV(DateTime datum, List<cStanicePouze> pouzeStanice)
        {
            SqlString sql = new SqlString();
            try
            {
                sql.Open();

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = sql.Conn;
                // The join is LEFT, but the filter on P.datum drops stations with no matching
                // programme. The result therefore lists only stations with listings on datum, one
                // row per name.
                cmd.CommandText = @"
                            select S.Name,Count(*) from StationTV as S 
                            LEFT JOIN ProgramTV as P on P.Tv=S.Name
                            where Enabled=1 AND Display=1 AND P.datum=@datum
                            GROUP BY S.Name HAVING Count(*) > 0";
                cmd.Parameters.Add("@datum", SqlDbType.DateTime).Value = datum;

                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                DataSet dataSet = new DataSet();
                da.Fill(dataSet, "Porady");


                // False comes only when no station has listings. A date with some stations missing
                // still returns true, and the gaps appear only in pouzeStanice.
                if (dataSet.Tables[0].Rows.Count == 0)
                {//neni nic stazeno
                    return false;
                }
                else
                {
                    if (pouzeStanice != null)
                    {
                        var seznam = cApp.StaniceTV.FindAll((cStaniceTV _st) => { return _st.Enabled && _st.Display; });
                        foreach (var stanice in seznam)
                        {
                            // Select uses DataTable filter syntax, so apostrophes in the name are
                            // doubled to keep the quoted literal intact; a null name is matched as
                            // an empty string.
                            if (dataSet.Tables[0].Select("Name='" + (stanice.Nazev ?? "").Replace("'", "''") + "'").Length == 0)
                            {
                                pouzeStanice.Add(stanice.CreateStaniceTVPouze(datum));
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText());
                return false;
            }
            finally
            {
                sql.CloseConnection();
            }

        }
        public bool JeVseStazeno()
        {
            SqlString sql = new SqlString();
            try
            {
                sql.Open();

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = sql.Conn;
                // Groups across all enabled, displayed stations, giving one row per distinct date.
                // A date counts as covered if any single station has programmes on it.
                cmd.CommandText = @"select P.datum from StationTV as S 
                            LEFT JOIN ProgramTV as P on P.Tv=S.Name
                            where Enabled=1 AND Display=1 
                            GROUP BY P.datum  HAVING Count(*) > 0";


                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                DataSet dataSet = new DataSet();
                da.Fill(dataSet, "Porady");


                if (dataSet.Tables[0].Rows.Count == 0)
                {//neni nic stazeno
                    return false;
                }
                else
                {
                    List<DateTime> seznamDnu = GetDateList();
                    bool nalezeno;
                    // Every day in the window must appear among the returned dates; the first
                    // missing day ends the check with false.
                    foreach (var den in seznamDnu)
                    {//projed vsechny dny
                        nalezeno = false;
                        foreach (DataRow row in dataSet.Tables[0].Rows)
                        {
                            // Stored dates must be midnight values to match, since GetDateList
                            // produces dates with no time part. A station with no programmes gives
                            // a null date, which matches no day.
                            if (row[0] is DateTime && (DateTime)row[0] == den)
                            {
                                nalezeno = true;
                                break;
                            }
                        }
                        if (!nalezeno)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText());
                return false;
            }
            finally
            {
                sql.CloseConnection();
            }


        }
        public static List<DateTime> GetDateList()
        {
            List<DateTime> seznamDnu = new List<DateTime>();
            //-dny zpetne
            DateTime d;
            // Builds dnyZpet past days, then today, then dnyDopredu - 1 future days, in ascending
            // order and cut to midnight. For example, dnyZpet 2 and dnyDopredu 3 give today-2,
            // today-1, today, today+1 and today+2.
            for (int i = cApp.dnyZpet; i > 0; i--)
            {
                d = DateTime.Now.AddDays(-i);
                d = new DateTime(d.Year, d.Month, d.Day); seznamDnu.Add(d);
            }
            d = DateTime.Now;
            d = new DateTime(d.Year, d.Month, d.Day); seznamDnu.Add(d);
            // Starting at 1 with a strict bound means dnyDopredu counts today, so a value of 1 or
            // less adds no future days.
            for (int i = 1; i < cApp.dnyDopredu; i++)
            {
                d = DateTime.Now.AddDays(i);
                d = new DateTime(d.Year, d.Month, d.Day); seznamDnu.Add(d);
            }
            return seznamDnu;

        }
    }
}
