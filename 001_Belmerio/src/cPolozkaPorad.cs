/*
 * Holds one scheduled item: its date, its start and end times given as "H.MM" strings, text,
 * images, links and flags. Setting CasOd or CasDo parses the string into an actual DateTime and a
 * minute count from midnight. Both use the current Datum, and the end is compared with the start,
 * so set Datum, then CasOd, then CasDo. CasovaZona sorts the start minute into a bucket, computed
 * once on first read. Loading by id, the station lookup, the alert list and the STDZ texts all go
 * through the shared cApp services.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Belmerio
{
    public class cPolozkaPorad
    {
        private int id;
        private int filmId;
        private string casOd;
        private string casDo;
        private int casOdIn;
        private int casDoIn;
        private string nazev;
        private string info1;
        private string info2;
        private string stdz;
        private string obr1;
        private string obr2;
        private string link;
        private string typ;
        private string hodnoceni;
        private string showView;
        private DateTime datum;

        /// <summary>
        /// Starts as "" rather than null, so a new item has an empty station name and StaniceTV can
        /// still run its comparison.
        /// </summary>
        private string stanice = "";

        private string nazev_orig = "";

        /// <summary>
        /// Searched again on every read. The match is the first entry in cApp.StaniceTV whose Nazev
        /// equals Stanice exactly, with a case-sensitive ordinal string comparison.
        /// </summary>
        public cStaniceTV StaniceTV
        {
            get 
            {
                return cApp.StaniceTV.Find(
                    delegate(Belmerio.cStaniceTV _st)
                    {
                        return _st.Nazev == Stanice;
                    }
                    ); 
            }
        }

        private DateTime skutecny_od;
        private DateTime skutecny_do;

        private bool upozorneni;
        private string upozorneniTyp;

        private string odkazyZdroj;

        private string link_recenze = "";
        private string link_trailer = "";

        /// <summary>
        /// When true, NastavCasovouZonu can move the computed bucket forward to the bucket of the
        /// current clock time.
        /// </summary>
        public bool UseAktualTimeZone = false;

        /// <summary>
        /// Acts as a cache for the CasovaZona getter, which treats TimeZone.None as "not yet
        /// computed".
        /// </summary>
        private TimeZone casovaZona;

        /// <summary>
        /// Exposed only through RenderHTML; nothing in this class fills it.
        /// </summary>
        private string prerenderData = "";
        /// <summary>
        /// Created non-null here, but the id constructor overwrites it with the loaded object's
        /// list reference, so both objects share one list.
        /// </summary>
        public List<cPoradOdkaz> Odkazy = new List<cPoradOdkaz>();

        public cPolozkaPorad()
        {
        }

        /// <summary>
        /// Copies every instance field declared on cPolozkaPorad, public and private, from the
        /// loaded object. The setters are bypassed, so skutecny_od, casOdIn and the other derived
        /// values arrive already computed rather than being re-parsed. Static fields such as
        /// HTMLProgramTemplate are not copied. Fields added by subclasses are not copied either,
        /// because the field list always comes from typeof(cPolozkaPorad).
        /// </summary>
        public cPolozkaPorad(int idPoradu)
        {
            // Every field of the loaded detail is copied into this item.
            cPolozkaPorad porad = cApp.Data.LoadTVporadDetailFromDatabase(idPoradu);
            foreach (System.Reflection.FieldInfo pole in typeof(cPolozkaPorad).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                pole.SetValue(this, pole.GetValue(porad));
        }

        public string RenderHTML
        {
            get
            {
                return prerenderData;
            }
            set
            {
                prerenderData = value;
            }
        }

        /// <summary>
        /// Minutes from midnight of the start, written only while CasOd is being set.
        /// </summary>
        public int CasOdIn
        {
            get { return casOdIn; }
        }

        /// <summary>
        /// Minutes from midnight of the end; 1440 is added when the end is earlier than the start,
        /// so it can exceed 1439.
        /// </summary>
        public int CasDoIn
        {
            get { return casDoIn; }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Stanice
        {
            get
            {
                return stanice;
            }

            set
            {
                stanice = value;
            }
        }

        public string CasOd
        {
            get
            {
                return casOd;
            }

            // The derived values are computed from datum at this moment. Changing Datum later does
            // not recompute them, and setting CasOd after CasDo leaves CasDo's next-day check
            // based on the old start.
            set
            {
                casOd = value;
                NastavDatumOd();
            }
        }

        public string CasDo
        {
            get
            {
                return casDo;
            }

            set
            {
                casDo = value;
                NastavDatumDo();
            }
        }

        public string OdkazyZdroj
        {
            get { return odkazyZdroj; }
            set { odkazyZdroj = value; }
        }
        
        public string Nazev
        {
            get
            {
                return nazev;
            }

            set
            {
                nazev = value;
            }
        }

        public string NazevOriginal
        {
            get
            {
                return nazev_orig;
            }

            set
            {
                nazev_orig = value;
            }
        }

        public string Info1
        {
            get
            {
                return info1;
            }

            set
            {
                info1 = value;
            }
        }

        /// <summary>
        /// Text longer than 500 characters is cut to its first 490 plus "...", giving 493
        /// characters. Text of 500 characters or fewer comes back unchanged.
        /// </summary>
        public string Info1Small
        {
            get
            {
                if (info1.Length > 500)
                    return info1.Substring(0, 490) + "...";
                else
                    return info1;
            }
        }

        public string Info2
        {
            get
            {
                return info2;
            }

            set
            {
                info2 = value;
            }
        }

        public string STDZ
        {
            get
            {
                return stdz;
            }

            set
            {
                stdz = value;
            }
        }

        public int FilmID
        {
            get
            {
                return filmId;
            }

            set
            {
                filmId = value;
            }
        }

        public string Obr1
        {
            get
            {
                return obr1;
            }

            set
            {
                obr1 = value;
            }
        }

        public string Obr2
        {
            get
            {
                return obr2;
            }

            set
            {
                obr2 = value;
            }
        }

        public string Link
        {
            get
            {
                return link;
            }

            set
            {
                link = value;
            }
        }

        public string LinkRecenze
        {
            get
            {
                return link_recenze;
            }

            set
            {
                link_recenze = value;
            }
        }

        public string LinkTrailer
        {
            get
            {
                return link_trailer;
            }

            set
            {
                link_trailer = value;
            }
        }

        public string Typ
        {
            get
            {
                return typ;
            }

            set
            {
                typ = value;
            }
        }

        public string UpozorneniTyp
        {
            get
            {
                return upozorneniTyp;
            }

            set
            {
                upozorneniTyp = value;
            }
        }

        public bool Upozorneni
        {
            get
            {
                return upozorneni;
            }

            set
            {
                upozorneni = value;
            }
        }

        public string Hodnoceni
        {
            get
            {
                return hodnoceni;
            }

            set
            {
                hodnoceni = value;
            }
        }
        
        /// <summary>
        /// Parsed from the stored string on every read through Function.StringToInt.
        /// </summary>
        public int HodnoceniInt
        {
            get
            {
                return Function.StringToInt(hodnoceni);
            }
        }

        public string ShowView
        {
            get
            {
                return showView;
            }

            set
            {
                showView = value;
            }
        }

        public DateTime Datum
        {
            get
            {
                return datum;
            }

            set
            {
                datum = value;
            }
        }

        public DateTime SkutecnyOd
        {
            get
            {
                return skutecny_od;
            }
        }

        /// <summary>
        /// Lazy: the bucket is worked out on the first read and then kept. A later change to CasOd
        /// or UseAktualTimeZone does not update it unless NastavCasovouZonu is called again or the
        /// value is set back to TimeZone.None.
        /// </summary>
        public TimeZone CasovaZona
        {
            get
            {
                if(casovaZona == TimeZone.None)
                    NastavCasovouZonu();
                
                return casovaZona;
                
            }

            set
            {
                casovaZona = value;
            }
        }

        public DateTime SkutecnyDo
        {
            get
            {
                return skutecny_do;
            }
        }

        /// <summary>
        /// Uses the same thresholds as NastavCasovouZonu, but applied to the local clock. Example:
        /// at 19:30, 19*60+30 = 1170, which is under 1200, so the result is Zona20.
        /// </summary>
        public static TimeZone AktualniCasovaZona
        {
            get
            {
                int minutyOd0;
                minutyOd0 = DateTime.Now.Minute + (DateTime.Now.Hour * 60);

                if (minutyOd0 < (12 * 60))
                    return TimeZone.Zona12;

                if (minutyOd0 < (18 * 60))
                    return TimeZone.Zona18;

                if (minutyOd0 < (20 * 60))
                    return TimeZone.Zona20;

                if (minutyOd0 < (22 * 60))
                    return TimeZone.Zona22;

                return TimeZone.ZonaNoc;
            }
        }

        /// <summary>
        /// The two try blocks are independent: a failure in one is logged and does not stop the
        /// other. A failed parse leaves the previous skutecny_od or casOdIn in place and throws
        /// nothing. A string without '.' fails both blocks with an index error. Example: "20.15" on
        /// a Datum of some day gives skutecny_od at 20:15 of that day (any time part of Datum is
        /// dropped) and casOdIn = 1215.
        /// </summary>
        private void NastavDatumOd()
        {
            try
            {
                DateTime d = new DateTime(datum.Year, datum.Month, datum.Day);

                string[] casOdTmp = new string[2];
                casOdTmp = casOd.Split('.');

                // int.Parse here and Function.StringToInt below parse the same pieces separately,
                // so the two results can disagree on input that only one of them accepts.
                d = d.AddHours(int.Parse(casOdTmp[0]));
                d = d.AddMinutes(int.Parse(casOdTmp[1]));

                skutecny_od = d;
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba NastavDatumOd"));
            }

            try
            {
                char[] casOdChar = new char[] { '.' };

                string[] casOdTmp = new string[2];
                casOdTmp = casOd.Split(casOdChar);

                // Stored as one number so starts can be compared and bucketed without dates.
                casOdIn = Function.StringToInt(casOdTmp[0]) * 60 + Function.StringToInt(casOdTmp[1]);
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

        }

        /// <summary>
        /// Mirror of NastavDatumOd for the end time. For "22.40", CasDoIn = 22*60+40 = 1360. An end
        /// earlier than the start is on the next day: "23.00" to "0.30" ends at 0:30 of the day
        /// after Datum, with CasDoIn 1470.
        /// </summary>
        private void NastavDatumDo()
        {
            try
            {
                DateTime d = new DateTime(datum.Year, datum.Month, datum.Day);

                string[] casDoTmp = new string[2];
                casDoTmp = casDo.Split('.');

                d = d.AddHours(int.Parse(casDoTmp[0]));
                d = d.AddMinutes(int.Parse(casDoTmp[1]));
                // Relies on skutecny_od from NastavDatumOd. If CasOd has not been set yet,
                // skutecny_od is still DateTime.MinValue and the next-day shift never happens.
                if (d < skutecny_od)
                    d = d.AddDays(1);

                skutecny_do = d;
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

            try
            {
                char[] casDoChar = new char[] { '.' };
                
                string[] casDoTmp = new string[2];
                casDoTmp = casDo.Split(casDoChar);
               
                casDoIn = Function.StringToInt(casDoTmp[0]) * 60 + Function.StringToInt(casDoTmp[1]);
                // Compares against casOdIn, so this also needs CasOd to have been set first for
                // the wrap to be correct.
                if (casDoIn < casOdIn)
                    casDoIn += 24 * 60;
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }

        /// <summary>
        /// Buckets by start minute: under 720 is Zona12, under 1080 Zona18, under 1200 Zona20,
        /// under 1320 Zona22, and anything else ZonaNoc. Example: a start of "20.15" gives 1215,
        /// which falls in Zona22.
        /// </summary>
        public void NastavCasovouZonu()
        {
            int _casOdIn = casOdIn;

            if(_casOdIn < (12 * 60))
                casovaZona = TimeZone.Zona12;
            else if (_casOdIn < (18 * 60))
                casovaZona = TimeZone.Zona18;
            else if (_casOdIn < (20 * 60))
                casovaZona = TimeZone.Zona20;
            else if (_casOdIn < (22 * 60))
                casovaZona = TimeZone.Zona22;
            else
                casovaZona = TimeZone.ZonaNoc;

            // The ">" compares the enum's underlying values, so "later" depends on the order in
            // which TimeZone declares its members. The current bucket is only ever used to raise
            // the item's bucket, never to lower it.
            if (UseAktualTimeZone && AktualniCasovaZona > casovaZona)
                casovaZona = AktualniCasovaZona;
        }

        /// <summary>
        /// Uses a CRLF separator, which puts one label per line.
        /// </summary>
        public string GetSTDZText()
        {
            return GetSTDZText("\r\n");
        }

        /// <summary>
        /// Each character of STDZ is lowercased and mapped to a localized label followed by the
        /// separator, so the result ends with a trailing separator. Unknown characters add nothing,
        /// a repeated character repeats its label, and 'u' and 'z' give the same label. Example:
        /// "Ps" with ", " gives the premiere text, ", ", the stereo text and ", ".
        /// </summary>
        public string GetSTDZText(string separator)
        {
            char[] stdz = STDZ.ToCharArray();

            StringBuilder stdzSbl = new StringBuilder("");

            string stdzString = "";

            for (int i = 0; i < stdz.Length; i++)
            {
                stdzString = "";

                switch (stdz[i].ToString().ToLower())
                {
                    case "r":
                        stdzString = cApp.Lang.GetText("porad_typ_repriza") + separator;
                        break;
                    case "p":
                        stdzString = cApp.Lang.GetText("porad_typ_premiera") + separator;
                        break;
                    case "d":
                        stdzString = cApp.Lang.GetText("porad_typ_dualni_vysilani") + separator;
                        break;
                    case "s":
                        stdzString = cApp.Lang.GetText("porad_typ_stereo") + separator;
                        break;
                    case "c":
                        stdzString = cApp.Lang.GetText("porad_typ_cernobily_film") + separator;
                        break;
                    case "h":
                        stdzString = cApp.Lang.GetText("porad_typ_skryte_titulky") + separator;
                        break;
                    case "i":
                        stdzString = cApp.Lang.GetText("porad_typ_info2") + separator;
                        break;
                    case "t":
                        stdzString = cApp.Lang.GetText("porad_typ_titulky") + separator;
                        break;
                    case "u":
                        stdzString = cApp.Lang.GetText("porad_typ_znakovy_jazyk") + separator;
                        break;
                    case "w":
                        stdzString = cApp.Lang.GetText("porad_typ_sirokouhle") + separator;
                        break;
                    case "z":
                        stdzString = cApp.Lang.GetText("porad_typ_znakovy_jazyk") + separator;
                        break;
                }

                // Characters that match no case leave stdzString empty and are skipped.
                if (stdzString.Length > 0)
                    stdzSbl.Append(stdzString);
            }

            return stdzSbl.ToString();
        }

        /// <summary>
        /// Queries cApp.Data again on every call, keyed by id; the result is independent of the
        /// Upozorneni flag.
        /// </summary>
        public List<cUpozorneni> GetUpozorneni()
        {
            return cApp.Data.LoadSeznamUpozorneniProPorad(id);
        }

        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static string HTMLProgramTemplate = "";
    }
}
