/*
 * Builds the HTML the program shows and prints. It produces a page shell with [%SCRIPT%] and
 * [%BODY%] slots, grid and header table templates whose cells hold [%STANICE…%] and [%LOGO…%]
 * placeholders, and per-programme records filled from template files. Template loaders read a file
 * from the script folder under cApp.PathApp and put the stylesheet path in place of [%CSS%]. On
 * any read failure they show a message box, log the error and return an empty string.
 * GetHTML_TVporad fills one record template from a programme item, a cKonfiguraceZaznamu of print
 * options and global cApp switches. Finished pages can be written to fixed file names in the temp
 * folder, so each such save replaces the previous one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace Belmerio
{
    public class cHTMLbuilder
    {
        public bool isPrint = false;

        public string GetHTMHeader()
        {
            StringBuilder strHTML = new StringBuilder("");
            strHTML.Append("<html><head><title>365dni</title>");
            strHTML.Append("<META HTTP-EQUIV='Content-Type' CONTENT='text/html; charset=utf-8'>");
            strHTML.Append("<META HTTP-EQUIV='expires' content='Fri, Jan 01 1900 00:00:00 GMT' />");
            strHTML.Append("<META HTTP-EQUIV='pragma' content='no-cache' />");
            strHTML.Append("<META HTTP-EQUIV='cache-control' content='no-cache' />");
            // Subor CSS 
            strHTML.Append("<link rel='stylesheet' type='text/css' href='" + cApp.PathCSSfilename + "' />");
            strHTML.Append("[%SCRIPT%]</head>");
            // Returning false from oncontextmenu stops the browser's right-click menu from opening
            // on the page.
            strHTML.Append("<body oncontextmenu=\"return false;\">[%BODY%]</body></html>");

            return strHTML.ToString();
        }

        /// <summary>
        /// Vytvori sablonu html obsahu datove mrizky
        /// </summary>
        public string GetHTMLSablona(int PocetPasem, int PocetStanic)
        {
            string class_ext = "";
            StringBuilder strHTML = new StringBuilder("");
            // Each column gets an equal integer share of 100 percent. With 3 stations celk is 33
            // and the widths add up to 99. A PocetStanic of 0 throws DivideByZeroException before
            // any HTML is built.
            int celk = 100 / PocetStanic;
            strHTML.Append("<table width='100%' border='0' cellspacing='0' cellpadding='0'>");
            // Rows are bands (pasy) and columns are stations. Each cell id and placeholder is
            // stanic_pasy, so station 1 in band 2 gets id 1_2 and placeholder [%STANICE1_2%],
            // which is then replaced with that cell's content.
            for (int pasy = 0; pasy < PocetPasem; pasy++)
            {
                strHTML.Append("<tr>");
                // class_ext is reset for every row, so each row starts with the plain zonaN class
                // and then alternates with zonaN_suda. For 4 stations in band 0 the classes are
                // zona0, zona0_suda, zona0, zona0_suda.
                class_ext = "";
                for (int stanic = 0; stanic < PocetStanic; stanic++)
                {

                    // An anchor named A20 is written just before the first cell of the fourth row
                    // (band index 3), giving the page a jump target there. With fewer than four
                    // bands the anchor is never written.
                    if (pasy == 3 && stanic == 0)
                    {
                        strHTML.Append("<A name='A20'></a>");
                    }

                    strHTML.Append("<td id=" + stanic + "_" + pasy + " style='width: " + celk.ToString() + "%;' class='zona" + pasy.ToString() + class_ext + "'>");
                    strHTML.Append("[%STANICE" + stanic + "_" + pasy + "%]");

                    strHTML.Append("</td>");

                    // The toggle runs after the cell is written, so the first column of every row
                    // uses the plain class.
                    if (class_ext == "")
                    {
                        class_ext = "_suda";
                    }
                    else
                    {
                        class_ext = "";
                    }
                }
                strHTML.Append("</tr>");
            }
            strHTML.Append("</table>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Builds a one-row header table with one cell per station, holding [%LOGOn%] and
        /// [%STANICEn%] placeholders where n is the station index from 0.
        /// </summary>
        public string GetHTMLSablonaTop(int PocetStanic)
        {
            string class_ext = "";
            StringBuilder strHTML = new StringBuilder("");
            // Same integer width split as GetHTMLSablona: 100 / PocetStanic, truncated, and
            // division by zero when there are no stations.
            int celk = 100 / PocetStanic;
            strHTML.Append("<table height='100%' width='100%' border='0' cellspacing='0' cellpadding='0'>");
            strHTML.Append("<tr>");
            class_ext = "";
            for (int stanic = 0; stanic < PocetStanic; stanic++)
            {
                // Here the toggle runs before the cell is written, so the first column gets
                // zona0_suda and the second zona0. This is the opposite phase to the first row of
                // GetHTMLSablona.
                if (class_ext == "")
                {
                    class_ext = "_suda";
                }
                else
                {
                    class_ext = "";
                }

                strHTML.Append("<td style='width: " + celk.ToString() + "%;' class='zona0" + class_ext + "'>");
                strHTML.Append("[%LOGO" + stanic + "%]<div class='nadpis_stanice'><b>[%STANICE" + stanic + "%]</b></div>");

                strHTML.Append("</td>");
            }
            strHTML.Append("</tr>");
            strHTML.Append("</table>");
            return strHTML.ToString();
        }

        /// <summary>
        /// Builds a single-cell header for one station from a logo file name in the loga_tv
        /// subfolder of the data folder and a station name. Both the image path and the name are
        /// HTML-encoded, so characters such as &amp; or ' in them cannot break the markup.
        /// </summary>
        public string GetHlavickaSTaniceProTisk(string logo, string nazev)
        {
            StringBuilder strHTML = new StringBuilder("");
            strHTML.Append("<table height='100%' width='100%' border='0' cellspacing='0' cellpadding='0'>");
            strHTML.Append("<tr><td style='width: 100%'>");
            strHTML.Append("<img src='" + WebUtility.HtmlEncode(cApp.PathDataFolder + "\\loga_tv\\" + logo) + "' style='float:left'><div class='nadpis_stanice'><b>" + WebUtility.HtmlEncode(nazev) + "</b></div>");
            strHTML.Append("</td></tr></table>");

            return strHTML.ToString();
        }

        /// <summary>
        /// Returns the raw text of body.htm from the script folder. Unlike the other loaders, it
        /// does no placeholder substitution.
        /// </summary>
        public string GetHTML_Top()
        {
            try
            {
                string text = "";

                // If the file cannot be opened or read, the catch below shows a message box naming
                // the path and returns an empty string. Callers therefore get "" instead of an
                // exception.
                StreamReader objReader = new StreamReader(cApp.PathApp + "script\\body.htm");
                text = objReader.ReadToEnd();
                objReader.Close();
                return text;
            }
            catch(Exception err)
            {
                MessageBox.Show("Nenalezen soubor " + cApp.PathApp + "script\\body.htm", cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText("Nenalezen soubor " + cApp.PathApp + "script\\body.htm"));
                return "";
            }
        }

        /// <summary>
        /// Loads ted_hraje.htm from the script folder and points its [%CSS%] placeholder at the
        /// current stylesheet path.
        /// </summary>
        public string GetHTML_PraveHraje()
        {
            try
            {
                string text = "";

                StreamReader objReader = new StreamReader(cApp.PathApp + "script\\ted_hraje.htm");
                text = objReader.ReadToEnd();
                objReader.Close();
                text = text.Replace("[%CSS%]", cApp.PathCSSfilename);
                return text;
            }
            catch (Exception err)
            {
                MessageBox.Show("Nenalezen soubor " + cApp.PathApp + "script\\ted_hraje.htm", cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText("Nenalezen soubor " + cApp.PathApp + "script\\ted_hraje.htm"));
                return "";
            }
        }
        

        /// <summary>
        /// Same as GetHTML_PraveHraje but for now.htm, with the same [%CSS%] substitution and the
        /// same empty-string result on failure.
        /// </summary>
        public string GetHTML_PraveHrajeHlavni()
        {
            try
            {
                string text = "";

                StreamReader objReader = new StreamReader(cApp.PathApp + "script\\now.htm");
                text = objReader.ReadToEnd();
                objReader.Close();
                text = text.Replace("[%CSS%]", cApp.PathCSSfilename);
                return text;
            }
            catch (Exception err)
            {
                MessageBox.Show("Nenalezen soubor " + cApp.PathApp + "script\\now.htm", cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText("Nenalezen soubor " + cApp.PathApp + "script\\now.htm"));
                return "";
            }
        }

        /// <summary>
        /// General form of the loaders above. sablona is a file name relative to the script folder
        /// and is appended without checks. The result gets the same [%CSS%] substitution and the
        /// same empty-string fallback on failure.
        /// </summary>
        public string GetHTML_GlobalSablona(string sablona)
        {
            try
            {
                string text = "";

                StreamReader objReader = new StreamReader(cApp.PathApp + "script\\"+sablona);
                text = objReader.ReadToEnd();
                objReader.Close();
                text = text.Replace("[%CSS%]", cApp.PathCSSfilename);
                return text;
            }
            catch (Exception err)
            {
                MessageBox.Show("Nenalezen soubor " + cApp.PathApp + "script\\"+sablona, cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText("Nenalezen soubor " + cApp.PathApp + "script\\" + sablona));
                return "";
            }
        }
        

        /// <summary>
        /// Shortest overload. It uses a fresh cKonfiguraceZaznamu, whose defaults mean screen
        /// output with description, picture, show-view, type and STDZ all enabled.
        /// </summary>
        public string GetHTML_TVporad(cPolozkaPoradTV porad, int celkemPoradu)
        {
            cKonfiguraceZaznamu konf = new cKonfiguraceZaznamu();
            return GetHTML_TVporad(porad, celkemPoradu, konf);
        }
        
        /// <summary>
        /// Passes isPrint as false, so the screen template zaznamTV.htm is used even when
        /// konf.IsPrint is true. The two print switches are independent of each other.
        /// </summary>
        public string GetHTML_TVporad(cPolozkaPoradTV porad, int celkemPoradu, cKonfiguraceZaznamu konf)
        {
            return GetHTML_TVporad(porad, celkemPoradu, konf, false);
        }

        public string GetHTML_TVporad(cPolozkaPoradTV porad, int celkemPoradu, cKonfiguraceZaznamu konf, bool isPrint)
        {
            // In print mode with PouzePozor set, only programmes flagged for a reminder produce
            // output. Any other programme yields an empty string, so joining the records skips it.
            if (konf.IsPrint && konf.PouzePozor && !porad.Upozorneni)
            {
                return "";
            }


            // The isPrint argument picks the template file. konf.IsPrint, further down, picks
            // whether konf or the global cApp settings decide show-view, picture, type icon and
            // STDZ icons.
            string soubor = "zaznamTV.htm";
            if (isPrint)
            {
                soubor = "zaznamTVtisk.htm";
            }
            StringBuilder strHTML = new StringBuilder("");
            try
            {
                StreamReader objReader = new StreamReader(cApp.PathApp + "script\\" + soubor);
                strHTML.Append(objReader.ReadToEnd());
                objReader.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show("Nenalezen soubor " + cApp.PathApp + "script\\" + soubor, cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText("Nenalezen soubor " + cApp.PathApp + "script\\" + soubor));
                return "";
            }

            // In grid view the click handler calls bublina with the record id. The inserted text
            // contains '[%ID%]', which is filled by the later [%ID%] replacement, so this step has
            // to stay before that one.
            if (cApp.refFrmMain.jeMrizka)
            {
                strHTML.Replace("[%CLICK%]", "bublina('[%ID%]');");
            }
            else
            {
                strHTML.Replace("[%CLICK%]", "");
            }

            // StringBuilder.Replace changes every occurrence, so a placeholder used several times
            // in the template is filled everywhere. The time shows the actual start as hours and
            // minutes.
            strHTML.Replace("[%CAS%]", porad.SkutecnyOd.ToString("HH:mm"));
            strHTML.Replace("[%NAZEV%]", WebUtility.HtmlEncode(porad.Nazev));
            strHTML.Replace("[%STANICE%]", WebUtility.HtmlEncode(porad.Stanice));
            // The day name comes from Function.DenVTydnuToString and is followed by the long date
            // form of Datum in the current culture.
            strHTML.Replace("[%DATUM%]", Function.DenVTydnuToString(porad.Datum.DayOfWeek) + " " + porad.Datum.ToLongDateString());
            // The description is shown only when konf.UkazInfo is true, in both print and screen
            // mode. It is HTML-encoded like the name and station.
            if (konf.UkazInfo)
            {
                strHTML.Replace("[%POPIS%]", WebUtility.HtmlEncode(porad.Info1));
            }
            else
            {
                strHTML.Replace("[%POPIS%]", "");
            }
            strHTML.Replace("[%ID%]", porad.Id.ToString());
            // The detail link name wraps the id, for example id 57 gives detail_57link.
            strHTML.Replace("[%URL_DETAIL%]", "detail_"+porad.Id+"link");
            // Builds a start key year-MM-dd-HH-mm by zero-padding single-digit parts. Month 3, day
            // 5, hour 9 and minute 7 give 03-05-09-07 after the year and its dash. The year itself
            // is never padded.
            string cas;
            cas = porad.SkutecnyOd.Year + "-";
            if (porad.SkutecnyOd.Month.ToString().Length < 2)
            {
                cas = cas + "0" + porad.SkutecnyOd.Month.ToString() + "-";
            }
            else
            {
                cas = cas + porad.SkutecnyOd.Month.ToString() + "-";
            }
            if (porad.SkutecnyOd.Day.ToString().Length < 2)
            {
                cas = cas + "0" + porad.SkutecnyOd.Day.ToString() + "-";
            }
            else
            {
                cas = cas + porad.SkutecnyOd.Day.ToString() + "-";
            }

            if (porad.SkutecnyOd.Hour.ToString().Length < 2)
            {
                cas = cas + "0" + porad.SkutecnyOd.Hour.ToString() + "-";
            }
            else
            {
                cas = cas + porad.SkutecnyOd.Hour.ToString() + "-";
            }

            if (porad.SkutecnyOd.Minute.ToString().Length < 2)
            {
                cas = cas + "0" + porad.SkutecnyOd.Minute.ToString();
            }
            else
            {
                cas = cas + porad.SkutecnyOd.Minute.ToString();
            }

            strHTML.Replace("[%START%]", cas);
            // [%AKT%] receives celkemPoradu exactly as the caller passed it.
            strHTML.Replace("[%AKT%]", celkemPoradu.ToString());
            // Reminder state. [%POZ%] is 1 or 0, and [%POZANO%] is true only when the reminder
            // type equals "P" (case-sensitive). Flagged records also get a red background through
            // [%COLORB%].
            if (porad.Upozorneni)
            {
                strHTML.Replace("[%POZ%]", "1");
                if (porad.UpozorneniTyp.Equals("P"))
                {
                    strHTML.Replace("[%POZANO%]", "true");
                }
                else
                {
                    strHTML.Replace("[%POZANO%]", "false");
                }
                strHTML.Replace("[%COLORB%]", "bgcolor='red'");
            }
            else
            {
                strHTML.Replace("[%POZANO%]", "false");
                strHTML.Replace("[%POZ%]", "0");
                strHTML.Replace("[%COLORB%]", "");
            }

            // The show-view code appears as " (code)" only when it is non-empty. In print mode it
            // follows konf.UkazShowView; on screen it follows the global cApp.ShowView.
            if (konf.IsPrint)
            {
                if (porad.ShowView.Length > 0)
                {
                    if (konf.UkazShowView)
                    {
                        strHTML.Replace("[%SHOWVIEW%]", " ("+WebUtility.HtmlEncode(porad.ShowView)+")");
                    }
                    else
                    {
                        strHTML.Replace("[%SHOWVIEW%]", "");
                    }
                }
                else
                {
                    strHTML.Replace("[%SHOWVIEW%]", "");
                }
            }
            else
            {
                if (cApp.ShowView)
                {
                    if (porad.ShowView.Length > 0)
                    {
                        strHTML.Replace("[%SHOWVIEW%]", " (" + WebUtility.HtmlEncode(porad.ShowView) + ")");
                    }
                    else
                    {
                        strHTML.Replace("[%SHOWVIEW%]", "");
                    }
                }
                else
                {
                    strHTML.Replace("[%SHOWVIEW%]", "");
                }
            }

            // Ratings are drawn only when cApp.Hodnoceni is on and the item has a rating.
            // Hodnoceni is read as a number n and drawn as n filled stars followed by 10 − n empty
            // ones, so "7" gives 7 hvezda.gif and 3 hvezda_of.gif. Above 10, the second loop runs
            // zero times and only filled stars appear.
            if (cApp.Hodnoceni)
            {
                if (porad.Hodnoceni.Length > 0)
                {
                    string hvezdy = "";
                    string hodn = porad.Hodnoceni;

                    int i;
                    for (i = 0; i < Function.StringToInt(hodn); i++)
                    {
                        hvezdy = hvezdy + "<img src='" + cApp.PathApp + "pictures\\hvezda.gif' border='0'  title='Hodnocení: " + WebUtility.HtmlEncode(hodn) + " z 10'>";
                    }
                    for (i = 0; i < 10 - Function.StringToInt(hodn); i++)
                    {
                        hvezdy = hvezdy + "<img src='" + cApp.PathApp + "pictures\\hvezda_of.gif' border='0' title='Hodnocení: " + WebUtility.HtmlEncode(hodn) + " z 10'>";
                    }
                    strHTML.Replace("[%HODNOCENI%]", hvezdy + "<br>");
                }
                else
                {
                    strHTML.Replace("[%HODNOCENI%]", "");
                }
            }
            else
            {
                strHTML.Replace("[%HODNOCENI%]", "");
            }

            // A picture appears only when downloads are on globally, the item names a picture, the
            // print or screen switch allows it, and the file exists under cApp.PathPictures. Every
            // other case clears the placeholder. The image is fixed at 140 pixels wide.
            bool UkazObrazek = false;
            if (cApp.StahovatObrazky)
            {

                if (porad.Obr1.Equals(""))
                {
                    strHTML.Replace("[%IMG%]", "");
                }
                else
                {
                    if (konf.IsPrint)
                    {
                        UkazObrazek = konf.UkazImg;
                    }
                    else
                    {
                        UkazObrazek = cApp.ZobrazitObrazky;
                    }

                    if (UkazObrazek)
                    {
                        if (File.Exists(cApp.PathPictures + porad.Obr1))
                        {
                            strHTML.Replace("[%IMG%]", "<img src='" + WebUtility.HtmlEncode(cApp.PathPictures + porad.Obr1) + "' border='0' width='140'>");
                        }
                        else
                        {
                            strHTML.Replace("[%IMG%]", "");
                        }
                    }
                    else
                    {
                        strHTML.Replace("[%IMG%]", "");
                    }
                }
            }
            else
            {
                strHTML.Replace("[%IMG%]", "");
            }


            // UkazObrazek is reused as a general show flag. In print mode the type icon follows
            // konf.UkazTyp; on screen it is always shown when the item has a type.
            if (konf.IsPrint)
            {
                UkazObrazek = konf.UkazTyp;
            }
            else
            {
                UkazObrazek = true;
            }

            if (porad.Typ.Equals(""))
            {
                strHTML.Replace("[%TYP%]", "");
            }
            else
            {
                if (UkazObrazek)
                {
                    // VratIMGtoTypTVPoradu always returns some path. If the type has no icon file,
                    // it returns the unknown-type icon and records the type in config.
                    strHTML.Replace("[%TYP%]", "<img src='" + WebUtility.HtmlEncode(cHTMLbuilder.VratIMGtoTypTVPoradu(porad.Typ)) + "' border='0'><br>");
                }
                else
                {
                    strHTML.Replace("[%TYP%]", "");
                }
            }

            // STDZ icons follow konf.UkazSTDZ in print mode and are always allowed on screen.
            if (konf.IsPrint)
            {
                UkazObrazek = konf.UkazSTDZ;
            }
            else
            {
                UkazObrazek = true;
            }

            if (porad.STDZ.Equals(""))
            {
                strHTML.Replace("[%STDZ%]", "");
            }
            else
            {
                if (UkazObrazek)
                {
                    // This uses the one-argument VratSTDZ, which passes PouzeCBP as true, so only
                    // the letter p in the STDZ string produces an icon here.
                    strHTML.Replace("[%STDZ%]", VratSTDZ(porad.STDZ));
                }
                else
                {
                    strHTML.Replace("[%STDZ%]",""); 
                }
            }

            return strHTML.ToString();
        }

        /// <summary>
        /// With BodyFile set, writes to programMain.htm in the temp folder and returns that path.
        /// Otherwise it hands over to the one-argument form, which uses belmerio.htm. A failed
        /// delete is only logged; a failed write in this branch is not caught and reaches the
        /// caller.
        /// </summary>
        public string SaveHTMLtoFile(string txt, bool BodyFile)
        {
            if (BodyFile)
            {
                string filename = System.IO.Path.GetTempPath() + "programMain.htm";
                if (File.Exists(filename))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (Exception err)
                    {
                        cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
                    }
                }
                TextWriter objWriter = new StreamWriter(filename);
                objWriter.Write(txt);
                objWriter.Close();
                return filename;
            }
            else
            {
                return SaveHTMLtoFile(txt);
            }
        }

        public string SaveHTMLtoFile(string txt)
        {
            // A failed delete is logged and the write is still tried. A failed write is also only
            // logged, and the path is returned whether or not writing succeeded.
            string filename = System.IO.Path.GetTempPath() + "belmerio.htm";
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception err)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
                }
            }
            try
            {
                TextWriter objWriter = new StreamWriter(filename);
                objWriter.Write(txt);
                objWriter.Close();
            }
            catch(Exception err)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
            }
            return filename;

        }

        /// <summary>
        /// Writes to the caller's path; StreamWriter replaces any existing content. Any failure is
        /// logged and swallowed, and nothing is returned to show whether it worked.
        /// </summary>
        public void SaveHTMLtoFile(string txt, string filename)
        {
            try
            {
                TextWriter objWriter = new StreamWriter(filename);
                objWriter.Write(txt);
                objWriter.Close();
            }
            catch (Exception err)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
            }
        }

        /// <summary>
        /// Uses its own temp file, belmerioprint.htm, so a print page does not replace the screen
        /// page. Delete failures are logged, but write failures are not caught.
        /// </summary>
        public string SaveHTMLtoFileForPrint(string txt)
        {
            string filename = System.IO.Path.GetTempPath() + "belmerioprint.htm";
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception err)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(err).GetErrorText());
                }
            }
            
            TextWriter objWriter = new StreamWriter(filename);
            objWriter.Write(txt);
            objWriter.Close();
            
            return filename;
        }


        private string VratSTDZ(string stdz)
        {
            return VratSTDZ(stdz, true);
        }

        /// <summary>
        /// Turns each letter of stdz into a 16-pixel icon pictures\&lt;letter&gt;.gif whose title
        /// is the hint matched case-insensitively. The file name keeps the letter's original case.
        /// For "Pt" with PouzeCBP false you get P.gif with the p hint and t.gif with the t hint;
        /// with true you get only P.gif.
        /// </summary>
        private string VratSTDZ(string stdz, bool PouzeCBP)
        {
            char[] znaky = stdz.ToCharArray();
            StringBuilder strHTML = new StringBuilder("");
            string hintText = "";
            for (int i = 0; i < znaky.Length; i++)
            {
                
                switch (znaky[i].ToString().ToLower())
                {
                    case "r":
                        hintText = "Repríza";
                        break;
                    case "p":
                        hintText = "Premiéra";
                        break;
                    case "d":
                        hintText = "Duální vysílání";
                        break;
                    case "s":
                        hintText = "Stereo";
                        break;
                    case "h":
                        hintText = "Skryté titulky";
                        break;
                    case "i":
                        hintText = "Obsahuje rozšířené informace"; 
                        break;
                    case "t":
                        hintText = "Titulky";
                        break;
                    case "u":
                        hintText = "Znakový jazyk";
                        break;
                    case "w":
                        hintText = "Širokoúhlé vysílání";
                        break;
                    case "z":
                        hintText = "Znakový jazyk";
                        break;
                    case "c":
                        hintText = "Černobílý";
                        break;
                }

                if (PouzeCBP)
                {
                    if (znaky[i].ToString().ToLower() == "p")
                    {
                        strHTML.Append("<img src='" + WebUtility.HtmlEncode(cApp.PathApp + "pictures\\" + znaky[i] + ".gif") + "'width='16'  border='0' title='" + hintText + "' style='border:0px'>");
                    }
                }
                else
                {
                    strHTML.Append("<img src='" + WebUtility.HtmlEncode(cApp.PathApp + "pictures\\" + znaky[i] + ".gif") + "'width='16'  border='0' title='" + hintText + "' style='border:0px'>");
                }
            }
            return strHTML.ToString();

        }

        /// <summary>
        /// Maps a type letter to an icon path, case-insensitively, and w, p, h, k and t all share
        /// f.gif. If the icon file does not exist, the lowercased type is added once to the
        /// chybi_typy config value ("ax" plus "b" becomes "axb") and neznamy.gif is returned. An
        /// empty type is never added, because IndexOf("") is 0.
        /// </summary>
        public static string VratIMGtoTypTVPoradu(string typ)
        {
            typ = typ.ToLower();
            if (typ == "w" || typ == "p" || typ == "h" || typ == "k" || typ == "t")
            {
                typ = "f";
            }
            if (File.Exists(cApp.PathPicturesTypy + typ.ToLower() + ".gif"))
            {
                return cApp.PathPicturesTypy + typ.ToLower() + ".gif";
            }
            else
            {
                string chybi = cApp.Data.ConfigGet("chybi_typy");
                if (chybi.IndexOf(typ) < 0)
                {
                    chybi = chybi + typ;
                }
                cApp.Data.ConfigSet("chybi_typy", chybi);
                return cApp.PathPicturesTypy + "neznamy.gif";
            }
        }

        /// <summary>
        /// Maps an uppercase type letter to a bare icon file name with no folder. Matching is
        /// case-sensitive, so a lowercase or unlisted letter returns an empty string.
        /// </summary>
        public static string VratIMGtoTypRAPoradu(string typ)
        {
            switch(typ)
            {
                case "Q":
                    return "detem.gif";
                case "H":
                    return "hudba.gif";
                case "R":
                    return "pribeh.gif";                    
                case "O":
                    return "sport.gif";                    
                case "L":
                    return "zabava.gif";                    
                case "Z":
                    return "zpravy.gif";                    
                case "D":
                    return "dokument.gif";                    
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns a background colour for an uppercase type letter. W, P, H, K, F and T share one
        /// colour, the same letters VratIMGtoTypTVPoradu folds into f. Matching is case-sensitive,
        /// so lowercase letters get the default colour.
        /// </summary>
        public static string BarvaPozadiPodleTypuPoradu(string typPoradu)
        {
            switch (typPoradu)
            {
                case "W":
                    return "#56D6F4";
                case "P":
                    return "#56D6F4";
                case "H":
                    return "#56D6F4";
                case "K":
                    return "#56D6F4";
                case "F":
                    return "#56D6F4";
                case "T":
                    return "#56D6F4";
                case "D":
                    return "#62F0A5";
                case "L":
                    return "#F8B5B5";
                case "O":
                    return "#94D09B";
                case "Q":
                    return "#F5AEAE";
                case "S":
                    return "#F9F3AF";
                case "Z":
                    return "#9EBCC8";
                default:
                    return "#C6D3D8";
            }
        }
    }

    /// <summary>
    /// Options for one GetHTML_TVporad call, whose defaults mean screen output with everything
    /// shown. IsPrint makes the show flags come from these fields instead of global cApp settings.
    /// PouzePozor takes effect only together with IsPrint, while UkazInfo applies in both modes.
    /// </summary>
    public class cKonfiguraceZaznamu
    {
        public bool IsPrint = false;
        public bool PouzePozor = false;
        public bool UkazInfo = true;
        public bool UkazImg = true;
        public bool UkazShowView = true;
        public bool UkazTyp = true;
        public bool UkazSTDZ = true;
    }
}
