/*
 * Static helpers with no shared state: they wrap Cryptor for text encoding, parse date and number
 * strings, and turn counts, weekdays and status codes into texts looked up through cApp.Lang. Most
 * parsers catch every exception and return a fallback value (DateTime.Now, year 1, 0 or a caller
 * default) instead of throwing. Several helpers also write caught exceptions to cApp.ErrLog. The
 * rest cover date differences, a screen width check, error message boxes, reading an embedded
 * resource or a file, and a phone number pattern.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Timers;  

namespace Belmerio
{
    public class Function
    {
        public static string EncodeText(string txt)
        {
            // The password here is not eight characters long, so Cryptor swaps in its fixed
            // eight-character fallback key; DecodeText's empty password falls back to the same
            // key, which is why the two round-trip, and giving either side a real eight-character
            // password would break that pairing.
            Cryptor c = new Cryptor();
            return (c.EncryptMessage(txt, "ENCRYPTION_PASSWORD_PLACEHOLDER"));   
        }

        public static string DecodeText(string txt)
        {
            Cryptor c = new Cryptor();
            return (c.DecryptMessage(txt, ""));    
        }

        public static void ResetTimer(System.Timers.Timer timer)
        {
            // Stopping before starting restarts the elapsed interval from zero, so the next
            // Elapsed comes one full Interval after this call.
            timer.Stop();
            timer.Start();
        }

        public static DateTime String2DateMySql(string dt)
        {
            //Vstup: rrrr-mm-dd
            try
            {
                string[] s = new string[3];
                char[] c = { '-' };
                // Parts are taken as year, month, day in that order; fewer than three parts, a
                // non-number or an impossible date all throw and fall through to DateTime.Now,
                // while extra parts are ignored.
                s = dt.Split(c);
                return (new DateTime(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2])));
            }
            catch 
            {
            }
            return (DateTime.Now);
        }

        public static DateTime ConvertStrToDateTime(string dt)
        {
            try
            {
                // The space must come after at least one character; the text before the first
                // space is the dot-separated date and the text after it is the colon-separated
                // time, and any further space-separated parts are ignored.
                if (dt.IndexOf(" ") > 0)
                {
                    string[] s1 = new string[2];
                    char[] c1 = { ' ' };
                    s1 = dt.Split(c1);

                    string[] s2 = new string[3];
                    // The one-element separator array is reused by overwriting its character, so
                    // the date is split on '.' and then the time on ':'.
                    c1[0] = '.';
                    s2 = s1[0].Split(c1);

                    string[] s3 = new string[3];
                    c1[0] = ':';
                    s3 = s1[1].Split(c1);
                    // The date parts are used as year, month, day and the time parts as hour,
                    // minute, second, so all three time parts must be present or the catch returns
                    // year 1.
                    DateTime d = new DateTime(int.Parse(s2[0]), int.Parse(s2[1]), int.Parse(s2[2]), int.Parse(s3[0]), int.Parse(s3[1]), int.Parse(s3[2]), 0);
                    return (d);
                }
                else
                {
                    string[] s = new string[3];
                    char[] c = { '.' };
                    c[0] = '.';
                    s = dt.Split(c);

                    DateTime d = new DateTime(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2]), 0, 0, 0, 0);
                    return (d);
                }
            }
            catch  
            {
                // Any failure, including a null input, yields the first day of year 1 at midnight,
                // which callers can test as the "no date" value.
                DateTime d1 = new DateTime(1, 1, 1, 0, 0, 0);
                return (d1);
            }
        }

        public static string SklonujPodleCosla(int cislo)
        {
            // Counts map to three text keys: 1 to dny_sklonuj_den, 2 to 4 to dny_sklonuj_dny, and
            // everything else, including 0 and negatives, to dny_sklonuj_dnu.
            if (cislo == 1) return cApp.Lang.GetText("dny_sklonuj_den");
            if ((cislo > 1) & (cislo < 5)) return cApp.Lang.GetText("dny_sklonuj_dny");
            if ((cislo > 4)) return cApp.Lang.GetText("dny_sklonuj_dnu");
            return cApp.Lang.GetText("dny_sklonuj_dnu");
        }

        public static string DenVTydnuToString(DayOfWeek day)
        {
            try
            {
                // Texts are listed Monday first, while DayOfWeek numbers Sunday as 0, so the
                // switch maps each day explicitly rather than indexing the array by the enum
                // value.
                string[] d = { cApp.Lang.GetText("dny_v_tydnu_po"), cApp.Lang.GetText("dny_v_tydnu_ut"), cApp.Lang.GetText("dny_v_tydnu_st"),
                        cApp.Lang.GetText("dny_v_tydnu_ct"), cApp.Lang.GetText("dny_v_tydnu_pa"), cApp.Lang.GetText("dny_v_tydnu_so"), cApp.Lang.GetText("dny_v_tydnu_ne") };

                switch (day)
                {
                    case DayOfWeek.Monday:
                        return (d[0]);
                    case DayOfWeek.Tuesday:
                        return (d[1]);
                    case DayOfWeek.Wednesday:
                        return (d[2]);
                    case DayOfWeek.Thursday:
                        return (d[3]);
                    case DayOfWeek.Friday:
                        return (d[4]);
                    case DayOfWeek.Saturday:
                        return (d[5]);
                    case DayOfWeek.Sunday:
                        return (d[6]);
                    default:
                        cApp.ErrLog.AddLog("Chybné volání mrtody DenVTydnuToString");
                        return ("");
                }
            }
            catch (Exception ex)
            {
                // An exception from any of the seven lookups is logged and the method returns an
                // empty string.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
            return "";
        }

        public static string GetTextPodleStavu(string stav)
        {
            string zprava = "";

            // The checks are independent ifs, not else-ifs, so a later match overwrites an earlier
            // one; for "stahuji_tv_ok" the prefix check first gives the TV text plus "ok", then
            // the exact check clears it, and the empty result is finally replaced by the default.
            if (stav.Equals("provadim_autorizaci")) zprava = cApp.Lang.GetText("stav_provadim_autorizaci");
            if (stav.Equals("autorizace_ok")) zprava = cApp.Lang.GetText("stav_autorizace_ok");
            if (stav.Equals("autorizace_err_idh")) zprava = cApp.Lang.GetText("error_idh_1");
            if (stav.Equals("autorizace_chyba_err_klic")) zprava = cApp.Lang.GetText("stav_autorizace_chyba_err_klic");
            if (stav.Equals("hledam_chybejici_data")) zprava = cApp.Lang.GetText("stav_hledam_chybejici_data");
            if (stav.Equals("chyba_spojeni_ze_serverem")) zprava = cApp.Lang.GetText("stav_chyba_spojeni_ze_serverem");
            if (stav.Equals("stahuji_kina_start")) zprava = cApp.Lang.GetText("stav_stahuji_kina_start");
            if (stav.Equals("stahuji_kina_konec")) zprava = cApp.Lang.GetText("stav_stahuji_kina_konec");
            if (stav.Equals("stahuji_divadla_start")) zprava = cApp.Lang.GetText("stav_stahuji_divadla_start");
            if (stav.Equals("stahuji_divadla_konec")) zprava = cApp.Lang.GetText("stav_stahuji_divadla_konec");
            if (stav.Equals("stahuji_pouze_err")) zprava = cApp.Lang.GetText("stav_stahuji_pouze_err");
            if (stav.Equals("stahuji_obrazky_start")) zprava = cApp.Lang.GetText("stav_stahuji_obrazky_start");
            if (stav.Equals("stahuji_obrazky_stop")) zprava = "";

            // The offsets 11, 15 and 13 are the lengths of "stahuji_tv_", "zpracovavam_tv_" and
            // "stahuji_logo_", so the appended suffix is what follows the prefix when the state
            // starts with it.
            if (stav.IndexOf("stahuji_tv_") > -1) zprava = cApp.Lang.GetText("stav_stahuji_tv") + stav.Substring(11);
            if (stav.IndexOf("zpracovavam_tv_") > -1) zprava = cApp.Lang.GetText("stav_zpracovavam_tv") + stav.Substring(15);
            if (stav.Equals("stahuji_tv_pouze")) zprava = cApp.Lang.GetText("stav_stahuji_tv_pouze");
            if (stav.Equals("stav_stahuji_tv_pouze_ok")) zprava = "";
            if (stav.Equals("stahuji_tv_ok")) zprava = "";
            if (stav.Equals("stahuji_tv_err")) zprava = cApp.Lang.GetText("stav_stahuji_tv_err");

            if (stav.IndexOf("stahuji_logo_") > -1) zprava = cApp.Lang.GetText("stav_stahuji_logo") + stav.Substring(13);
            if (stav.Equals("stahuji_logo_ok")) zprava = "";
            if (stav.Equals("stahuji_logo_err")) zprava = cApp.Lang.GetText("stav_stahuji_logo_err");
 


            // Unknown states and states that map to an empty text all end up as this fixed text,
            // so the method never returns an empty string.
            if (zprava.Equals("")) zprava = "365dní";

            return zprava;
        }

        public static int StringToInt(string cislo)
        {
            try
            {
                // Only the part before the first dot is parsed, so "12.7" gives 12 and "-3.9"
                // gives -3; a leading dot is not stripped, so ".5" fails and gives 0, as do null,
                // non-numeric and out-of-range input.
                if (cislo.IndexOf(".") > 0)
                {
                    cislo = cislo.Substring(0, cislo.IndexOf("."));
                }

                int i = Int32.Parse(cislo);
                return (i);
            }
            catch
            {
                return (0);
            }
        }

        public static long StringToLong(string cislo)
        {
            try
            {
                if (cislo.IndexOf(".") > 0)
                {
                    cislo = cislo.Substring(0, cislo.IndexOf("."));
                }

                long i = Int64.Parse(cislo);
                return (i);
            }
            catch
            {
                return (0);
            }
        }

        public static int StringToInt(string cislo, int def)
        {
            try
            {
                // Unlike the one-argument overload, no decimal part is stripped, so "12.7" returns
                // def.
                int i = Int32.Parse(cislo);
                return (i);
            }
            catch
            {
                return (def);
            }
        }

        public static void ViewDetailPoradu(string idPoradu)
        {
             Function.ViewDetailPoradu( idPoradu, null);
        }

        public static void ViewDetailPoradu(string idPoradu, frmMain refMain)
        {
            MessageBox.Show("ViewDetailPoradu");
    }

        //rozdil dvou dates
        public static double DateDiff(string howtocompare, DateTime startDate, DateTime endDate)
        {
            double diff = 0;
            
            try
            {
                // The difference is start minus end, so it is positive when startDate is later
                // than endDate.
                System.TimeSpan TS = new System.TimeSpan(startDate.Ticks - endDate.Ticks);

                switch (howtocompare.ToLower())
                {
                    case "m":
                        diff = System.Convert.ToDouble(TS.TotalMinutes); 
                        break;
                    case "s":
                        diff = System.Convert.ToDouble(TS.TotalSeconds); 
                        break;
                    case "t":
                        diff = System.Convert.ToDouble(TS.Ticks); 
                        break;
                    case "mm":
                        diff = System.Convert.ToDouble(TS.TotalMilliseconds); 
                        break;
                    case "yyyy":
                        // Years and quarters are approximated from total days using a 365-day
                        // year, so 730 days gives 2 years or 8 quarters.
                        diff = System.Convert.ToDouble(TS.TotalDays / 365);
                        break;
                    case "q":
                        diff = System.Convert.ToDouble(TS.TotalDays / 365 * 4);
                        break;
                    default:
                        // Any unlisted code, such as "d", returns whole and fractional days.
                        diff = System.Convert.ToDouble(TS.TotalDays); 
                        break;
                }
            }
            catch (Exception e)
            {
                // A null code throws inside the try and is logged, returning -1.
                diff = -1;
                cApp.ErrLog.AddLog(new ErrorHandler(e).GetErrorText());
            }
            return diff;
        }

        public static string ZiskejProReprizu(string tmp)
        {
            // The text is cut at the first "(" and then at the first "/" in what remains, so "Abc
            // (x) / y" becomes "Abc " with its trailing space kept.
            int p = tmp.IndexOf("(", 0);
            if (p > -1)
            {
                tmp = tmp.Substring(0, p);
            }

            p = tmp.IndexOf("/", 0);
            if (p > -1)
            {
                tmp = tmp.Substring(0, p);
            }

            return (tmp);
        }

        public static bool KontrolaRozliseni(int pocetPoraduNaStrance)
        {
            int sirkaRozliseni;

            sirkaRozliseni = Screen.PrimaryScreen.Bounds.Width;

            // Each page size needs a minimum primary screen width, for example 6 items need at
            // least 1250 pixels, so 1280 passes; any count not listed is always accepted.
            switch (pocetPoraduNaStrance)
            {
                case 7:
                     {
                        if (sirkaRozliseni < 1600) return (false);
                        break;
                     }
                case 6:
                     {
                        if (sirkaRozliseni < 1250) return (false);
                        break;
                     }
                case 5:
                     {
                        if (sirkaRozliseni < 1016) return (false);
                        break;
                     }
                case 4:
                     {
                         if (sirkaRozliseni < 800) return (false);
                         break;
                     }
            }
            return (true);
        }

        public static void ShowBubleTray(string text)
        {
        }
        public static void MessageBoxError(string message, string title)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MessageBoxError(string message)
        {
             // Same as the two-argument overload, with cApp.ProgramName as the title.
             MessageBox.Show(message, cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static string LoadFromEmbedded(string source)
        {
            string readfromdownload = "";
            Assembly currentAssembly = Assembly.GetExecutingAssembly();
            // The name must match the manifest resource name exactly; for an unknown name this
            // returns null and the StreamReader constructor then throws, which is not caught here.
            System.IO.Stream fs = currentAssembly.GetManifestResourceStream(source);
            System.IO.StreamReader sr = new System.IO.StreamReader(fs);
            readfromdownload = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();
            return readfromdownload;
        } 

        public static string LodFromFile(string path)
        {
            try
            {
                System.IO.TextReader reader = System.IO.File.OpenText(path);
                string text = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
                return (text);
            }
            catch (Exception ex)
            {
                // The failure is logged with the path and an empty string is returned, the same
                // result as an empty file.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText(), "LodFromFile " + path); 
            }
            return "";

        }


        public static bool IsPhoneNumber(string input)
        {
            // Accepts nine digits in three groups of three, each group optionally preceded by one
            // space, with an optional leading +420, so "+420 123 456 789" and "123456789" both
            // match.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(\+420)? ?[0-9]{3} ?[0-9]{3} ?[0-9]{3}$");
            bool isCorrect = regex.IsMatch(input);

            return (isCorrect);
        }
    }
}
