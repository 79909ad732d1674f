using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
namespace Belmerio
{
    public class cProgramGenerator
    {
        /// <summary>
        /// Programme-type choice. PodminkaTypu turns it into an SQL condition, while value 7
        /// instead keeps only items with Upozorneni set after loading. The grid view also greys out
        /// boxes whose Typ lacks the letters of indexes 1 to 6.
        /// </summary>
        public int FilterTypeIndex = 0;
        /// <summary>
        /// Start-time choice read by the switch in LoadTVPorady: 0 hides programmes already over, 1
        /// adds no time condition, and higher values start at a fixed hour.
        /// </summary>
        public int FilterTimeIndex = 0;
        /// <summary>
        /// When true, LoadTVPorady adds no time condition at all, so every programme of the day is
        /// loaded and FilterTimeIndex is ignored.
        /// </summary>
        public bool FilterMrizka = false;
        public bool FilterPozor = false;
        /// <summary>
        /// True renders the standard page as five zone rows, Zona12 through ZonaNoc; false renders
        /// a single row holding each station's whole list.
        /// </summary>
        public bool FilterEnabledTimeZone = true;
        public int FilterPage = -1;
        /// <summary>
        /// Programme day queried through P.datum and used as the base date of every fixed-hour
        /// condition. The equality tests in TV_GenerateHTMLStandart hold only when this value has
        /// no time-of-day part.
        /// </summary>
        public DateTime FilterActualDate = DateTime.Now;

        /// <summary>
        /// Four buckets filled round-robin by TV_GenerateHTMLStandart; the thread started with
        /// index n reads bucket n.
        /// </summary>
        List<List<cPolozkaPoradTV>> PoradyProVlakno = new List<List<cPolozkaPoradTV>>();

        /// <summary>
        /// Passed to cHTMLRenderer for station headers and columns. Get4Stanice sets it from the
        /// print option, and the value then stays for later pages built by this instance.
        /// </summary>
        bool renderChanel = true;
        /// <summary>
        /// uloží html ná disk
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="filename"></param>
        public void SaveHTMLtoFile(string txt, string filename)
        {
            try
            {
                TextWriter writer = new StreamWriter(filename);
                writer.Write(txt);
                writer.Close();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }

        }

        public void TV_GenerateHMLPorad(cPolozkaPoradTV porad)
        { }

        /// <summary>
        /// Largest grid height RenderPoradyMrizka has reached on this instance. It only grows, and
        /// it sets the height of the 'posun' time line.
        /// </summary>
        int maxVyskaMrizka = 0;
        int t = 0;
        /// <summary>
        /// Builds the time-grid page: every loaded station with the items LoadTVPorady returns for
        /// all stations, drawn as boxes 4.5 px per minute wide, starting from 05:00.
        /// </summary>
        public string TV_GenerateHTMLMrizka()
        {
            StringBuilder strHtml = new StringBuilder();

            List<cStaniceTV> stanice = cApp.Data.LoadSeznamTVStanic();
            List<cPolozkaPoradTV> lstProgram = this.LoadTVPorady(null);



            StringBuilder sb_porady = new StringBuilder();
            sb_porady.Append("");

            foreach (cStaniceTV st in stanice)
            {
                st.SeznamPoradu.Clear();
                // Items are matched to a station by exact name; items whose Stanice names no
                // loaded station appear in no row.
                st.SeznamPoradu = lstProgram.FindAll(_st => _st.Stanice == st.Nazev);
            }

            StringBuilder strBody = new StringBuilder();

            StringBuilder sb_phCulture = new StringBuilder();

            // Must run before the next append, since it raises maxVyskaMrizka, which sets the
            // height of the 'posun' line.
            this.RenderPoradyMrizka(stanice, ref strBody);

            strBody.Append("<div id='posun' class='cara_time' style='position: absolute;left:120px;top:0px;height:" + maxVyskaMrizka.ToString() + "px'></div>");

            string strOut = cApp.Template.ProgramTVMrizka;

            strOut = strOut.Replace("/*STYLE*/", this.LoadStyle());
            
            strOut = strOut.Replace("/*BODY*/", strBody.ToString());
            double posunPoraduNaZaciatokATD = 0;

            // Counts minutes since 05:00 of the programme day, with hours before 5 treated as the
            // night after midnight, hence the added 1440. The result times 4.5 px per minute is
            // the grid position of now. At 20:30 this gives (1200 + 30 − 300) × 4.5 = 4185, and at
            // 02:10 it gives (1440 + 120 + 10 − 300) × 4.5 = 5715.
            if (DateTime.Now.Hour < 5)
            {
                posunPoraduNaZaciatokATD = 1440 + DateTime.Now.Hour * 60;
            }
            else
            {
                posunPoraduNaZaciatokATD = DateTime.Now.Hour * 60;
            }
            posunPoraduNaZaciatokATD = posunPoraduNaZaciatokATD + DateTime.Now.Minute - 300;


            posunPoraduNaZaciatokATD = posunPoraduNaZaciatokATD * 3 * 1.5;
            posunPoraduNaZaciatokATD = Math.Round(posunPoraduNaZaciatokATD, 0);

            strOut = strOut.Replace("/*NOW*/", posunPoraduNaZaciatokATD.ToString());


            // sb_porady stays empty here, so porady holds only the fixed new Array(0,0,0) entry,
            // and staniceCelkem gets the number of loaded stations.
            string strScript = "var porady = new Array(new Array(0,0,0)" + sb_porady.ToString() + " );" +
                               "var staniceCelkem=" + stanice.Count + ";"
                ;

            strOut = strOut.Replace("/*SCRIPT*/", strScript);



            return strOut;
        }

        /// <summary>
        /// Thread entry for the threaded standard page. The argument must be a boxed int from 0 to
        /// 3, the index of a bucket in PoradyProVlakno, and each item in that bucket is rendered in
        /// turn.
        /// </summary>
        public void PregenerovatPoradyVlakno(object idZasobniku)
        {
            int idZasobnika = (int)idZasobniku;
            foreach (cPolozkaPoradTV p in PoradyProVlakno[idZasobnika])
            {
                this.PregeneratePorad(p);
            }
        }
        /// <summary>
        /// Renders one item for the screen into porad.RenderHTML by filling
        /// cApp.Template.ProgramTVitem. The pieces are rating stars, picture, type icon, premiere
        /// icon and a warning style, and each is empty when its setting or data is missing.
        /// </summary>
        public void PregeneratePorad(cPolozkaPoradTV porad)
        {
            string IMGobrazek = "", IMGTyp = "", hvezda, STDZ = "", hodnoceni;
            bool zobrazitObrazek = true;

            // Ratings show ten stars: first as many filled stars as Function.StringToInt of
            // Hodnoceni gives, then the rest empty. For "7" that is 7 hvezda.gif and 3
            // hvezda_of.gif, then <br>. For a value of 10 or more the second loop runs zero times.
            if (cApp.Hodnoceni && porad.Hodnoceni.Length > 0)
            {
                hvezda = "";

                hodnoceni = porad.Hodnoceni;
                for (int i = 0; i < Function.StringToInt(hodnoceni); i++)
                {
                    hvezda = hvezda + "<img src='"+cApp.PathApp+"pictures\\hvezda.gif' border='0'  title='Hodnocení: " + WebUtility.HtmlEncode(hodnoceni) + " z 10'>";
                }
                for (int i = 0; i < 10 - Function.StringToInt(hodnoceni); i++)
                {
                    hvezda = hvezda + "<img src='" + cApp.PathApp + "pictures\\hvezda_of.gif' border='0' title='Hodnocení: " + WebUtility.HtmlEncode(hodnoceni) + " z 10'>";
                }
                hodnoceni = hvezda + "<br>";

            }
            else
            {

                hodnoceni = "";
            }

            // A picture needs downloads on, a non-empty Obr1, ZobrazitObrazky on and the file
            // present under cApp.PathPictures; any other case leaves the string empty.
            if (cApp.StahovatObrazky)
            {
                if (porad.Obr1.Equals(""))
                {
                    IMGobrazek = "";
                }
                else
                {

                    zobrazitObrazek = cApp.ZobrazitObrazky;

                    if (zobrazitObrazek)
                    {
                        if (File.Exists(cApp.PathPictures + porad.Obr1))
                        {
                            IMGobrazek = "<img src='" + cApp.PathPictures + porad.Obr1 + "' border='0'  class='obr' />";
                        }
                        else
                        {
                            IMGobrazek = "";
                        }
                    }
                    else
                    {
                        IMGobrazek = "";
                    }
                }
            }

            else
            {
                IMGobrazek = "";
            }

            // Reset to true, so the type and STDZ icons below do not depend on ZobrazitObrazky.
            zobrazitObrazek = true;
            if (porad.Typ.Equals(""))
            {
                IMGTyp = "";
            }
            else
            {
                if (zobrazitObrazek)
                {
                    // The type letter is mapped to an icon path by VratIMGtoTypTVPoradu.
                    IMGTyp = "<img src='" + VratIMGtoTypTVPoradu(porad.Typ) + "' border='0' /><br />";
                }
                else
                {
                    IMGTyp = "";
                }

            }

            if (porad.STDZ.Equals(""))
            {
                STDZ = "";
            }
            else
            {
                if (zobrazitObrazek)
                {
                    // The one-argument VratSTDZ returns icons only for the letter p in the STDZ
                    // code.
                    STDZ = this.VratSTDZ(porad.STDZ);

                }
                else
                {
                    STDZ = "";
                }

            }

            // Inline style passed as argument 10; it is a single space when the item is not
            // flagged.
            string pozor = " ";
            if (porad.Upozorneni == true)
            {
                pozor = "background-color:Red";
            }


            try
            {
                // Arguments in order: 0 Id, 1 SkutecnyOd, 2 HTML-encoded Nazev, 3 Info1Small as
                // is, 4 picture, 5 type icon, 6 detail link id detail_<Id>link, 7 stars, 8 STDZ
                // icons, 9 empty, 10 warning style. A template referring to a higher index throws,
                // the error is logged as debug, and RenderHTML keeps its previous value.
                porad.RenderHTML = string.Format(cApp.Template.ProgramTVitem,
                                                        porad.Id
                                                        , porad.SkutecnyOd
                                                        , WebUtility.HtmlEncode(porad.Nazev)
                                                        , porad.Info1Small
                                                        , IMGobrazek
                                                        , IMGTyp
                                                        , "detail_" + porad.Id + "link"
                                                        , hodnoceni
                                                        , STDZ
                                                        , ""
                                                        , pozor
                                                        );
            }
            catch (Exception ex)
            {
                cApp.Log.AddDebug(new ErrorHandler(ex).GetErrorText());
            }
           
        }

        /// <summary>
        /// Print variant of PregeneratePorad: the caller supplies the template, and each piece also
        /// needs its cPrintOption switch. Rating stars are never included, since argument 7 is
        /// empty, and arguments 11 and 12 add ShowView and a &lt;br&gt;.
        /// </summary>
        public void PregeneratePoradPrint(string template,cPolozkaPoradTV porad,cPrintOption printOption)
        {
            string IMGobrazek = "", IMGTyp = "", STDZ = "";
            bool zobrazitObrazek = true;

            

            // Both the download setting and TisknoutObrazky must be on, on top of the same checks
            // as on screen.
            if (cApp.StahovatObrazky && printOption.TisknoutObrazky)
            {
                if (porad.Obr1.Equals(""))
                {
                    IMGobrazek = "";
                }
                else
                {

                    zobrazitObrazek = cApp.ZobrazitObrazky;

                    if (zobrazitObrazek)
                    {
                        if (File.Exists(cApp.PathPictures + porad.Obr1))
                        {
                            IMGobrazek = "<img src='" + cApp.PathPictures + porad.Obr1 + "' border='0'  class='obr' />";
                        }
                        else
                        {
                            IMGobrazek = "";
                        }
                    }
                    else
                    {
                        IMGobrazek = "";
                    }
                }
            }

            else
            {
                IMGobrazek = "";
            }

            // Reset to true, so only the print switches decide the type and STDZ icons.
            zobrazitObrazek = true;

            if (printOption.TisknoutTyp)
            {
                if (porad.Typ.Equals(""))
                {
                    IMGTyp = "";
                }
                else
                {
                    if (zobrazitObrazek)
                    {
                        IMGTyp = "<img src='" + VratIMGtoTypTVPoradu(porad.Typ) + "' border='0' /><br />";
                    }
                    else
                    {
                        IMGTyp = "";
                    }

                }
            }

            if (printOption.TisknoutSTDZ)
            {
                if (porad.STDZ.Equals(""))
                {
                    STDZ = "";
                }
                else
                {
                    if (zobrazitObrazek)
                    {
                        STDZ = this.VratSTDZ(porad.STDZ);

                    }
                    else
                    {
                        STDZ = "";
                    }

                }
            }

            string pozor = " ";
            if (porad.Upozorneni == true)
            {
                pozor = "background-color:Red";
            }

            // ShowView goes out unencoded as argument 11, and stays empty unless TisknoutShowView
            // is set.
            string showview = "";
            if (printOption.TisknoutShowView)
            {
                showview = porad.ShowView;
            }

            try
            {
                // Info1Small is wrapped in a div with class info1, or dropped entirely when
                // TisknoutInfo is off.
                string pomInfo = "<div class='info1'>" + porad.Info1Small + "</div>";
                if (!printOption.TisknoutInfo)
                {
                    pomInfo = "";
                }

                // Thirteen arguments are passed; a template may use fewer, and string.Format
                // ignores the unused ones. Errors are logged as debug, as in PregeneratePorad.
                porad.RenderHTML = string.Format(template
                                                        , porad.Id
                                                        , porad.SkutecnyOd
                                                        , WebUtility.HtmlEncode(porad.Nazev)
                                                        , pomInfo
                                                        , IMGobrazek
                                                        , IMGTyp
                                                        , "detail_" + porad.Id + "link"
                                                        , ""
                                                        , STDZ
                                                        , ""
                                                        , pozor
                                                        , showview
                                                        , "<br>"
                                                        );
            }
            catch (Exception ex)
            {
                cApp.Log.AddDebug(new ErrorHandler(ex).GetErrorText());
            }

        }
        /// <summary>
        /// Vytvoří standartní html tv přehledu
        /// </summary>
        /// <returns></returns>
        public string TV_GenerateHTMLStandart()
        {

            StringBuilder strBody = new StringBuilder();


            List<cStaniceTV> stanice = cApp.Data.LoadSeznamTVStanic();
            if (FilterPage > -1 && cApp.ConfStrankovaniTV)
            {
                stanice = stanice.FindAll(st => st.Page == this.FilterPage);
            }


            // Passing null loads items for every station, including stations dropped by paging;
            // those items are rendered but assigned to no column below.
            List<cPolozkaPoradTV> porady = this.LoadTVPorady(null);


            // Collects JavaScript array entries, one per item whose SkutecnyDo is still after now.
            StringBuilder strHighLigth = new StringBuilder();



            // Threaded path: items are dealt to four buckets and rendered once on this thread
            // while dealing, then each bucket is rendered again by its own thread.
            if (cApp.ConfEnabledThread)
            {//tvorba zásobníků

                int zasobnik = 0;
                PoradyProVlakno.Clear();
                PoradyProVlakno.Add(new List<cPolozkaPoradTV>());
                PoradyProVlakno.Add(new List<cPolozkaPoradTV>());
                PoradyProVlakno.Add(new List<cPolozkaPoradTV>());
                PoradyProVlakno.Add(new List<cPolozkaPoradTV>());

                foreach (cPolozkaPoradTV porad in porady)
                {
                    // The counter is raised before use, so the first item goes to bucket 1; six
                    // items land in buckets 1, 2, 3, 0, 1, 2.
                    zasobnik += 1;
                    if (zasobnik == 4)
                    {
                        zasobnik = 0;
                    }
                    PoradyProVlakno[zasobnik].Add(porad);

                    if (porad.SkutecnyDo > DateTime.Now)
                    {
                        // Entries on this path hold three values: Id, CasOdIn and CasDoIn.
                        strHighLigth.Append(",new Array(" + porad.Id + "," + porad.CasOdIn + ", " + porad.CasDoIn + ")");
                    }

                    this.PregeneratePorad(porad);
                

                }

                // Threads are named 0 to 3, and each receives its own bucket index as the start
                // argument.
                Thread[] lstVlaken = new Thread[4];

                for (zasobnik = 0; zasobnik < 4; zasobnik++)
                {
                    Thread vlakno = new Thread(new ParameterizedThreadStart(this.PregenerovatPoradyVlakno));
                    vlakno.Name = zasobnik.ToString();
                    lstVlaken[zasobnik] = vlakno;

                    vlakno.Start(zasobnik);
                   
                }

                // The empty loop holds this thread until none of the four threads is alive, so
                // every RenderHTML they write is set before RenderZone reads it.
                do
                {
                } while (lstVlaken[0].IsAlive || lstVlaken[1].IsAlive || lstVlaken[2].IsAlive || lstVlaken[3].IsAlive);
            }
            else
            {
                foreach (cPolozkaPoradTV porad in porady)
                {
                    if (porad.SkutecnyDo > DateTime.Now)
                    {
                        int actualDay = 0;
                        // actualDay is 1 when the filter day is today, or when it is yesterday and
                        // the clock is before 04:00, so after-midnight programmes of the previous
                        // day still count as current. At 02:30 with the filter on the previous day
                        // it is 1; at 04:10 with the same filter it is 0.
                        if (this.FilterActualDate == new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day) || (this.FilterActualDate.AddDays(1) == new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day) && DateTime.Now.Hour < 4))
                        {
                            actualDay = 1;
                        }
                        // Entries on this path carry a fourth value, actualDay.
                        strHighLigth.Append(",new Array(" + porad.Id + "," + porad.CasOdIn + ", " + porad.CasDoIn + "," + actualDay + ")");
                    }

                    this.PregeneratePorad(porad);
                }
            }



            StringBuilder strRenderStanice = new StringBuilder();

            StringBuilder strProgram = new StringBuilder();
            cHTMLRenderer html = new cHTMLRenderer();
            // Adds one header cell per station for the fixed header, then gives the station its
            // items by exact name, keeping query order.
            foreach (cStaniceTV stanice1 in stanice)
            {

                strRenderStanice.Append(html.GetStaniceHeaderTemplate(stanice1,this.renderChanel));
                stanice1.SeznamPoradu.Clear();
                stanice1.SeznamPoradu = porady.FindAll(_st => _st.Stanice == stanice1.Nazev);

            }

            strProgram.Append("<table class='programTV'>");

            // Zones are appended top to bottom. RenderZone returns an empty string for a zone
            // where no item was written, so such rows vanish.
            if (this.FilterEnabledTimeZone)
            {
                strProgram.Append(this.RenderZone(TimeZone.Zona12, stanice));
                strProgram.Append(this.RenderZone(TimeZone.Zona18, stanice));
                strProgram.Append(this.RenderZone(TimeZone.Zona20, stanice));
                strProgram.Append(this.RenderZone(TimeZone.Zona22, stanice));
                strProgram.Append(this.RenderZone(TimeZone.ZonaNoc, stanice));
            }
            else
            {
                strProgram.Append(this.RenderZone(TimeZone.None, stanice));
            }

            strProgram.Append("</table>");

            int celkemPoradu = porady.Count;

            string strOut = cApp.Template.ProgramTV;
            strOut = strOut.Replace("/*STYLE*/", this.LoadStyle());


            if (FilterPage > -1)
            {
                strOut = strOut.Replace("/*SLOUPCU*/", stanice.Count.ToString());
            }
            else
            {
                strOut = strOut.Replace("/*SLOUPCU*/", "-1");
            }

            // Copy of the station header cells in a table fixed at the top left with a high
            // z-index.
            string header = "<table class='programTV' id='tableHeader' style='position:fixed !important;top:-1px;left:0px;z-index:10000'><tr>" + strRenderStanice.ToString() + "</tr></table>";
            if (cApp.IEVersion < 7)
            {
                header = "";//ie6 nepodporuje position fixed
            }

            strOut = strOut.Replace("/*BODY*/", header + strProgram.ToString());



            // The array starts with a fixed new Array(0,0,0) entry, so each collected entry begins
            // with a comma.
            string strScript = "var porady = new Array(new Array(0,0,0)" + strHighLigth.ToString() + " );";


            strOut = strOut.Replace("/*SCRIPT*/", strScript);

            return strOut;
        }

        /// <summary>
        /// metoda generuje html pro ajaxové zpracování 
        /// </summary>
        /// <param name="stanice"></param>
        /// <param name="zona"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public string TV_GenerateHTMLStandartAjax(string stanice, string zona, string content)
        {
           

            TimeZone zonaPoradu = TimeZone.None;
            //jaky konkretni prvek se ma aktualizovat
            switch (zona)
            {
                case "None":
                    zonaPoradu = TimeZone.None;
                    break;
                case "Zona12":
                    zonaPoradu = TimeZone.Zona12;
                    break;
                case "Zona18":
                    zonaPoradu = TimeZone.Zona18;
                    break;
                case "Zona20":
                    zonaPoradu = TimeZone.Zona20;
                    break;
                case "Zona22":
                    zonaPoradu = TimeZone.Zona22;
                    break;
                case "ZonaNoc":
                    zonaPoradu = TimeZone.ZonaNoc;
                    break;
            }

            // Stations match by exact name; duplicate names give several columns back to back.
            List<cStaniceTV> stanice1 = cApp.Data.LoadSeznamTVStanic().FindAll(_st => _st.Nazev == stanice);

            List<cPolozkaPoradTV> porady = this.LoadTVPorady(stanice1);

            foreach (cStaniceTV st in stanice1)
            {
                st.SeznamPoradu.Clear();
                st.SeznamPoradu = porady.FindAll(_st => _st.Stanice == st.Nazev);
            }

            StringBuilder strRenderZone = new StringBuilder();


            foreach (cPolozkaPoradTV porad in porady)
            {
                this.PregeneratePorad(porad);
            }
            // onlyInner true skips the Generated check and the table wrapping.
            strRenderZone.Append(this.RenderZone(zonaPoradu, stanice1, true));

            return strRenderZone.ToString();

        }


        /// <summary>
        /// The CSS file is read from disk on every call; with no CSS file only the template style
        /// is returned.
        /// </summary>
        private string LoadStyle()
        {
            // The style of the Vzhled settings (cNastaveniStyluTVprogramu) follows the template's,
            // so its rules win.
            if (File.Exists(cApp.PathCSSfilename))
                return cApp.Template.ProgramStyle + "\r\n" + File.ReadAllText(cApp.PathCSSfilename);
            return cApp.Template.ProgramStyle;
        }



        /// <summary>
        /// Draws the grid into sbBody with absolute positions. Layout: a 64 px logo column, a time
        /// axis from 05:00 at 270 px per hour (4.5 px per minute), and one 35 px row per station
        /// starting at y = 20. A legend and hour lines follow.
        /// </summary>
        private void RenderPoradyMrizka(List<cStaniceTV> stanice, ref StringBuilder sbBody)
        {
            // Same now offset as in TV_GenerateHTMLMrizka; here it is used only to place the
            // legend.
            double pixelPosunPoradu = 0;
            if (DateTime.Now.Hour < 5)
            {
                pixelPosunPoradu = 1440 + DateTime.Now.Hour * 60;
            }
            else
            {
                pixelPosunPoradu = DateTime.Now.Hour * 60;
            }
            pixelPosunPoradu = pixelPosunPoradu + DateTime.Now.Minute - 300;


            pixelPosunPoradu = pixelPosunPoradu * 3 * 1.5;
            pixelPosunPoradu = Math.Round(pixelPosunPoradu, 0);

            int TopY = 20;

            int ii = 0;

            double DalsiLeft = 0;


            cHTMLRenderer html = new cHTMLRenderer();

            sbBody.Append("");

            string val = "";

            double valReal = 0;
            DateTime dt;
            // Only the 05:00 time of this value matters; its date is never shown.
            dt = new DateTime(2005, 1, 1, 05, 0, 0);

            val = val + "<div style='position: absolute;left:0px;width:64px;border:none;top:0px'>&nbsp;</div>";
            valReal = 64;
            // The first label, 05:00, sits at x = 64, just right of the logo column.
            val = val + "<div style='position: absolute;border:none;font-size:12px; width:270px;left:" + valReal + "px;top:0px'><img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.Now) + "'><b> <span style='position:relative;top:-6px;'>" + dt.ToShortTimeString() + "</span></b></div>";

            // 28 more labels follow, each 270 px further along. Label ii reads 05:00 plus ii
            // hours, so the last one (ii = 28) reads 09:00 the next morning at x = 64 + 28 × 270 =
            // 7624.
            for (ii = 1; ii < 29; ii++)
            {
                valReal = valReal + 270;
                val = val + "<div style='position: absolute;border:none;font-size:12px; width:270px;left:" + valReal + "px;top:0px'><img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.Now) + "'><b> <span style='position:relative;top:-6px;'>" + dt.AddHours(ii).ToShortTimeString() + "</span></b></div>";
            }
            sbBody.Append(val);
            int Index = 0;

            //Vlozeni pozadovanych stanic
            foreach (cStaniceTV stanice1 in stanice)
            {

                // Row container for one station; its boxes are positioned inside it.
                sbBody.Append("<div style='position: absolute;left:0px;top:" + TopY + "px;height:35px;border:none;border-left:none;'>");
                
                double MaxLeftPoleDiv = 64;


                int int_poradCounter = 0;

                string strPorad = "";
                double int_porad_width = 0;
                double DalLeft = 0;
                // Items are taken in query order, by skutecny_od, which this layout depends on:
                // only the first item is placed by its own start time.
                foreach (cPolozkaPoradTV porad in stanice1.SeznamPoradu)
                {


                    if (int_poradCounter == 0)
                    {
                        // Left edge of the first box: 64 + (CasOdIn × 3 − 900) × 1.5, which is 4.5
                        // px for each unit above 300. With CasOdIn 360 this gives 64 + 180 × 1.5 =
                        // 334, the x of the 06:00 label.
                        DalsiLeft = MaxLeftPoleDiv + (porad.CasOdIn * 3 - 900) * 1.5;
                        DalsiLeft = Math.Round(DalsiLeft, 0);
                        // If the first item starts after 05:00, a plain filler box covers the
                        // space from the row start up to it.
                        if (DalsiLeft > MaxLeftPoleDiv)
                        {
                            sbBody.Append("<div style='position: absolute;left:0px;width:" + DalsiLeft + "px;border:solid black 1px;border-right:none; padding-left:2px;background-color: #A8E1FF;' ></div>");
                        }
                    }

                    // Width is the duration times 4.5, rounded, so 30 units give 135 px. Later
                    // boxes start where the previous one ended, so gaps between items are not
                    // drawn.
                    int_porad_width = (porad.CasDoIn - porad.CasOdIn) * 3;
                    int_porad_width = int_porad_width * 1.5;
                    int_porad_width = Math.Round(int_porad_width,0);
                    strPorad = porad.Nazev;

                    // About one character is allowed per 2 px of width. 135 px gives 67.5, which
                    // rounds to 68 characters. Short boxes still show at least 4 characters, or
                    // the whole title when it is shorter.
                    double pocetZnaku = int_porad_width / 8 * 4;
                    pocetZnaku = Math.Round(pocetZnaku, 0);
                    if (pocetZnaku < porad.Nazev.Length)
                    {
                        if (pocetZnaku < 4)
                        {
                            // Boxes too narrow for 4 characters still show 4, or the whole title
                            // if it is shorter, so Substring never asks for more than the title
                            // length.
                            pocetZnaku = Math.Min(4, porad.Nazev.Length);

                        }
                        strPorad = porad.Nazev.Substring(0, Function.StringToInt(pocetZnaku.ToString()));
                    }
                    strPorad = WebUtility.HtmlEncode(strPorad);

                    bool orenderovat = false;

                    // Each index keeps items whose Typ contains one of its letters; index 2
                    // accepts any of F, T, K, P, W and H. Boxes not kept are drawn as plain filler
                    // with no title or click handler.
                    switch (this.FilterTypeIndex)
                    {
                        case 0: orenderovat = true; break;
                        case 1: if (porad.Typ.IndexOf("D") > -1) orenderovat = true; break;
                        case 2: if (porad.Typ.IndexOf("F") > -1 || porad.Typ.IndexOf("T") > -1
                                   || porad.Typ.IndexOf("K") > -1 || porad.Typ.IndexOf("P") > -1
                                   || porad.Typ.IndexOf("W") > -1 || porad.Typ.IndexOf("H") > -1
                                )
                                orenderovat = true;
                            break;
                        case 3: if (porad.Typ.IndexOf("S") > -1) orenderovat = true; break;
                        case 4: if (porad.Typ.IndexOf("O") > -1) orenderovat = true; break;
                        case 5: if (porad.Typ.IndexOf("L") > -1) orenderovat = true; break;
                        case 6: if (porad.Typ.IndexOf("Z") > -1) orenderovat = true; break;

                    }

                    // Box colour is chosen by cHTMLbuilder from the type code.
                    string strBackgroundTyp = cHTMLbuilder.BarvaPozadiPodleTypuPoradu(porad.Typ);

                    // Flagged items get a bold red title. The markup is added after encoding, so
                    // it is not escaped.
                    if (porad.Upozorneni == true)
                    {
                        strPorad = "<B><span style='color:Red'>" + strPorad + "</span></b>";
                    }

                    if (orenderovat)
                    {
                        // A shown box calls ShowDetail with the item Id on click, and odesli and
                        // odesliStop on mouse over and out; these script functions are expected
                        // from the page template.
                        sbBody.Append("<div  onclick='ShowDetail(" + porad.Id + ");return false;' style='cursor:pointer;line-height: 11px;font-size:11px;height:36px;position: absolute;background-color:" + strBackgroundTyp + ";left:" + DalsiLeft + "px;width:" + int_porad_width + "px;border:solid black 1px;border-right:none;  padding-left:2px;padding-top:1px;' ><a onmouseout='odesliStop();' onmouseover='odesli(\"" + porad.Id + "\");' onclick='return false;' ><b></b>" + strPorad + "</a></div>");
                    }
                    else
                    {
                        sbBody.Append("<div   style='line-height: 11px;font-size:11px;height:36px;position: absolute;#A8E1FF;background-color:#A8E1FF;left:" + DalsiLeft + "px;width:" + int_porad_width + "px;border:solid black 1px;border-right:none;  padding-left:2px;padding-top:1px;' ><b>&nbsp;</b></div>");
                    }




                    // The running edge is rounded again after each box.
                    DalsiLeft += int_porad_width;
                    DalsiLeft = Math.Round(DalsiLeft, 0);
                    // After the last item, a filler box extends the row from the last edge to x =
                    // 6880.5. A station with no items gets no boxes at all, not even fillers.
                    if (int_poradCounter == stanice1.SeznamPoradu.Count - 1)
                    {
                        DalLeft = 6880.5 - DalsiLeft;

                        sbBody.Append("<div style='position: absolute;top:+1px;height:35px;left:" + DalsiLeft + "px;width:" + DalLeft + "px;border-left:solid black 1px; padding-left:2px;padding-top:1px;background-color:#A8E1FF;' >&nbsp;</div>");
                    }




                    int_poradCounter++;
                }


                sbBody.Append("</div>");




                // Logo cell for the row, linking to _stanice_ted_ plus the encoded name. It is
                // written after the row, so it paints over any filler that starts at x = 0.
                sbBody.Append("<div  id='stanice" + Index + "' style='margin:0;padding:0;text-align:center; position: absolute;left:0px;top:" + TopY + "px;width:64px;height:36px;background-color: #A8E1FF;border:solid 1px black;' ><a href='_stanice_ted_" + WebUtility.HtmlEncode(stanice1.Nazev) + "' title='" + WebUtility.HtmlEncode(stanice1.Nazev) + "'><img style='position:relative;top:+6px;'  src='" + cApp.PathDataFolder + "loga_tv\\" + stanice1.Logo + "' border='0'></a></div>");
                TopY = TopY + 35;
                Index += 1;


            }

            // One empty row height is left before the legend bar.
            TopY = TopY + 35;

            string strHTML = "";
            // Legend of six colour swatches with texts from cApp.Lang, placed 100 px to the right
            // of the now position.
            strHTML = strHTML + "<div id='help' style='float:left;position:relative;width:600px;border:none;left:" + (pixelPosunPoradu + 100) + "px'><br>" + cApp.Lang.GetText("vysvetlivky") + ":<br>"
                                    + "<div style='float:left;background-color:#62F0A5;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_dokument") + "</div>"
                                    + "<div style='float:left;background-color:#56D6F4;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_film") + "</div>"
                                    + "<div style='float:left;background-color:#F9F3AF;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_serial") + "</div>"
                                    + "<div style='float:left;background-color:#94D09B;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_sport") + "</div>"
                                    + "<div style='float:left;background-color:#F8B5B5;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_zabava") + "</div>" + "<div style='float:left;background-color:#9EBCC8;border:solid 1px black;width:80px;height:10px;margin:2px;'>" + cApp.Lang.GetText("select_zpravy") + "</div></div>";

            // The bar is 100 px high and 4588 px wide, directly below the last row.
            sbBody.Append("<div style='position: absolute;left:0px;background-color: #A8E1FF;top:" + TopY + "px;height:100px;border:none;border-top:solid 1px black;width:4588px'>" + strHTML + "&nbsp;</div>");

            double LeftY;
            LeftY = 0;
            // 24 vertical lines at x = 271, 541, and so on up to 6481, reaching down to the top of
            // the legend bar.
            for (ii = 1; ii < 25; ii++)
            {
                LeftY = LeftY + 270;
                sbBody.Append("<div class='cara_time2' style='position: absolute;height:" + TopY + "px;left:" + (LeftY + 1) + "px;top:0px;'></div>");
            }

            // Keeps the largest height seen, which TV_GenerateHTMLMrizka uses for the now line.
            if (TopY > maxVyskaMrizka)
            {
                maxVyskaMrizka = TopY;
            }

        }


        /// <summary>
        /// Vrací vyhtml rekace
        /// </summary>
        /// <param name="zona"></param>
        /// <param name="stanice"></param>
        /// <returns></returns>
        private string RenderZone(TimeZone zona, List<cStaniceTV> stanice)
        {
            return this.RenderZone(zona, stanice, false);
        }
        /// <summary>
        /// Vrací vyhtml rekace
        /// </summary>
        /// <param name="zona"></param>
        /// <param name="stanice"></param>
        /// <param name="onlyInner">pokud je true pak se vrací jenom vnitřek s poždavky(použito v ajax metodě)</param>
        /// <returns></returns>
        private string RenderZone(TimeZone zona, List<cStaniceTV> stanice, bool onlyInner)
        {
            return this.RenderZone(zona, stanice, onlyInner, false);
        }
        /// <summary>
        /// Vrací vyhtml rekace
        /// </summary>
        /// <param name="zona"></param>
        /// <param name="stanice"></param>
        /// <param name="onlyInner">pokud je true pak se vrací jenom vnitřek s poždavky(použito v ajax metodě)</param>
        /// <param name="writeHeader">am se vypisuje header</param>
        /// <returns></returns>
        private string RenderZone(TimeZone zona, List<cStaniceTV> stanice, bool onlyInner, bool writeHeader)
        {
            if (t == 0)
            {
                t = 1;
            }
            else
            {
                t = 0;
            }
            bool zobrazitRadek = false;
            cHTMLRenderer html = new cHTMLRenderer();

            StringBuilder strHTML = new StringBuilder();
            if (!onlyInner)
            {
                strHTML.Append("<tr><td class='zona" + zona.ToString() + "'>\r\n");
                if (zona == TimeZone.Zona22)
                {
                    strHTML.Append("<A name='A20'></a>");
                }
                strHTML.Append("<table class='stList'><tr>");
            }
            bool BG1;
            BG1 = false;
            // Station columns alternate between classes col_true and col_false, starting with
            // col_true.
            foreach (cStaniceTV stanice1 in stanice)
            {
                BG1 = !BG1;
                StringBuilder strPorady = new StringBuilder();




                List<cPolozkaPoradTV> porady = null;


                // TimeZone.None takes the station's whole list; any other zone keeps only items
                // whose CasovaZona equals it.
                if (zona != TimeZone.None)
                {

                    porady = stanice1.SeznamPoradu.FindAll(_pr => _pr.CasovaZona == zona);
                }
                else
                {
                    porady = stanice1.SeznamPoradu;
                }


                // Item HTML is added only for stations marked Generated, or always on the AJAX
                // path. Other stations get an empty column body, but their cell is still written.
                if (stanice1.Generated || onlyInner)
                {
                    strPorady.Append("<div class='col_" + BG1.ToString().ToLower() + "'>");


                    foreach (cPolozkaPoradTV porad in porady)
                    {
                        zobrazitRadek = true;
                        strPorady.Append(porad.RenderHTML + "\r\n");

                    }
                    strPorady.Append("</div>");
                }
                if (!onlyInner)
                {
                    // The container id is con_, the station's WebID, an underscore and the zone
                    // name; these are the same zone names the AJAX method accepts.
                    strHTML.Append(html.GetStaniceTemplate(stanice1, strPorady.ToString(), "con_" + stanice1.WebID + "_" + zona.ToString(),this.renderChanel,writeHeader));
                }
                else
                {
                    strHTML.Append(strPorady);
                }


            }
            // If no item was written for any station, the whole row is dropped and an empty string
            // returned, also on the AJAX path.
            if (!zobrazitRadek)
            {
                return "";
            }

            if (!onlyInner)
            {

                strHTML.Append("</tr></table>");
                strHTML.Append("</td></tr>\r\n");

            }
            return strHTML.ToString();
        }

        /// <summary>
        /// SQL condition on ProgramTV AS P for a programme-type index (0 and 7: none, ""), the
        /// mapping the TV page and the search share.
        /// </summary>
        internal static string PodminkaTypu(int index)
        {
            // Indexes outside 0 to 7 match no case and also return an empty string, so no type
            // condition is added.
            string typPoradu = "";
            switch (index)
            {

                case 0: break;
                case 1: typPoradu = "(P.typ='D')"; break;
                case 2: typPoradu = "(P.typ='F' OR P.typ='T' OR P.typ='K' OR P.typ='P' OR P.typ='W' OR P.typ='H')"; break;
                case 3: typPoradu = "(P.typ='S')"; break;
                case 4: typPoradu = "(P.typ='O')"; break;
                case 5: typPoradu = "(P.typ='L')"; break;
                case 6: typPoradu = "(P.typ='Z')"; break;
                case 7: break;

            }
            return typPoradu;
        }

        /// <summary>
        /// Načte seznaam tv pořadů které se mají zobrazit
        /// </summary>
        /// <returns></returns>
        private List<cPolozkaPoradTV> LoadTVPorady(List<cStaniceTV> stanice)
        {
            
            List<cPolozkaPoradTV> porady = new List<cPolozkaPoradTV>();

            // where stays 1=1, so the clause always reads (date) AND (1=1) before the optional
            // conditions are appended.
            string strStanice = "", where="1=1";

            //filtr typu pořadu
            string typPoradu = PodminkaTypu(this.FilterTypeIndex);

            string casOd = "";
            if (!this.FilterMrizka)
            {
                // The combo's index k >= 2 means (k + 7):00 (frmMain: 2 is 9:00, 13 is 20:00, 17 is
                // 00:00), which is case k + 1 below; case 2 (08:00) is not reached.
                switch (this.FilterTimeIndex < 2 ? this.FilterTimeIndex : this.FilterTimeIndex + 1)
                {
                    // Case 0 keeps items not yet ended now. Before 05:00 it compares with the day
                    // after FilterActualDate, since the programme day runs past midnight; for
                    // filter day D at 01:20 the bound is D + 1 at 1:20. Index 1 maps to case 1,
                    // which is absent, so the whole day loads.
                    case 0:
                        if (DateTime.Now.Hour < 5)
                        {
                            casOd = "(P.skutecny_do > '" + (FilterActualDate.AddDays(1).Year) + "-" + (FilterActualDate.AddDays(1).Month) + "-" + (FilterActualDate.AddDays(1).Day) + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + "')";
                        }
                        else
                        {
                            casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + "')";
                        }
                        break;
                    case 2: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 08:00')"; break;
                    case 3: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 09:00')"; break;
                    case 4: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 10:00')"; break;
                    case 5: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 11:00')"; break;
                    case 6: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 12:00')"; break;
                    case 7: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 13:00')"; break;
                    case 8: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 14:00')"; break;
                    case 9: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 15:00')"; break;
                    case 10: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 16:00')"; break;
                    case 11: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 17:00')"; break;
                    case 12: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 18:00')"; break;
                    case 13: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 19:00')"; break;
                    case 14: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 20:00')"; break;
                    case 15: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 21:00')"; break;
                    case 16: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 22:00')"; break;
                    case 17: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 23:00')"; break;
                    // The last choice uses 23:59, the latest time on the same day.
                    case 18: casOd = "(P.skutecny_do > '" + (FilterActualDate.Year) + "-" + (FilterActualDate.Month) + "-" + (FilterActualDate.Day) + " 23:59')"; break;
                }
            }

            //filtr stanic
            if (stanice != null)
            {
                foreach (cStaniceTV stanice1 in stanice)
                {
                    strStanice += ",'" + (stanice1.Nazev ?? "").Replace("'", "''") + "'";
                }
                if (strStanice.Length > 0)
                {
                    strStanice = strStanice.Substring(1);
                    strStanice = "P.tv IN (" + strStanice + ")";
                }
            }

            // Dates are written year-month-day without zero padding.
            string sql = "SELECT P.datum as datum, P.WebID as WebID,P.tv as tv,P.casOd as casOd,P.casDo as casDo, " +
                                       " P.nazev as nazev, P.info1 as info1, P.info2 as info2, P.stdz as stdz," +
                                       "P.obr1 as obr1,P.obr2 as obr2,P.link as link, P.hodnoceni as hodnoceni," +
                                       "P.typ as typ, P.showview as showview,P.skutecny_od as skutecny_od,P.skutecny_do as skutecny_do " +
                                       " FROM ProgramTV as P " +
                                       " WHERE (P.datum='" + this.FilterActualDate.Year + "-" + this.FilterActualDate.Month + "-" +
                                       this.FilterActualDate.Day + "') " +
                                       "AND (" + where + ")";

            if (casOd.Length > 0) sql = sql + " AND " + casOd;
            if (typPoradu.Length > 0) sql = sql + " AND " + typPoradu;
            if (strStanice.Length > 0) sql = sql + " AND " + strStanice;
            // The grid and the column lists both rely on this ascending start order.
            sql = sql + " ORDER BY P.skutecny_od ASC";


            // An item with UseAktualTimeZone set is handed to the data layer together with the
            // query.
            cPolozkaPoradTV porad = new cPolozkaPoradTV();
            porad.UseAktualTimeZone = true;


            porady = cApp.Data.LoadTVStaniceFromDatabase(sql, porad);

            // Index 7 has no SQL condition in PodminkaTypu; instead, this step keeps only flagged
            // items.
            if (this.FilterTypeIndex == 7)
            {//upozorneni
                porady = porady.FindAll(_p => _p.Upozorneni == true);
            }


            return porady;

        }

        /// <summary>
        /// Letters w, p, h, k and t share the icon of f; these are the same letters that type index
        /// 2 groups together. Matching ignores case.
        /// </summary>
        public static string VratIMGtoTypTVPoradu(String typ)
        {
            typ = typ.ToLower();

            if (typ == "w" || typ == "p" || typ == "h" || typ == "k" || typ == "t")
            {
                typ = "f";
            }

            return cApp.Template.GetPathTyp(typ);

        }

        /// <summary>
        /// Matches upper-case letters only; any other value returns an empty string.
        /// </summary>
        public static string VratIMGtoTypRAPoradu(String typ)
        {

            switch (typ)
            {

                case "Q": return "detem.gif";
                case "H": return "hudba.gif";
                case "R": return "pribeh.gif";
                case "O": return "sport.gif";
                case "L": return "zabava.gif";
                case "Z": return "zpravy.gif";
                case "D": return "dokument.gif";


            }
            return "";

        }

        /// <summary>
        /// By default only premiere icons are shown.
        /// </summary>
        private string VratSTDZ(String stdz)
        {

            return this.VratSTDZ(stdz, true);
        }

        /// <summary>
        /// Emits one 16 px icon per character of stdz, from cApp.Template.GetPathSTDZ with the
        /// character in its original case, plus a Czech tooltip chosen case-insensitively. With
        /// PouzeCBP true only p or P produces an icon, so "RP" gives one icon titled Premiéra.
        /// </summary>
        private string VratSTDZ(String stdz, bool PouzeCBP)
        {
            char[] pole;
            pole = stdz.ToCharArray();
            StringBuilder strHTML = new StringBuilder("");
            string title = "";
            for (int i = 0; i < pole.Length; i++)
            {

                switch (pole[i].ToString().ToLower())
                {
                    case "r": title = "Repríza"; break;
                    case "p": title = "Premiéra"; break;
                    case "d": title = "Duální vysílání"; break;
                    case "s": title = "Stereo"; break;
                    case "h": title = "Skryté titulky"; break;
                    case "i": title = "Obsahuje rozšířené informace"; break;
                    case "t": title = "Titulky"; break;
                    case "u": title = "Znakový jazyk"; break;
                    case "w": title = "Širokoúhlé vysílání"; break;
                    case "z": title = "Znakový jazyk"; break;
                    case "c": title = "Černobílý"; break;
                }

                if (PouzeCBP)
                {
                    if (pole[i].ToString().ToLower() == "p")
                    {
                        strHTML.Append("<img src='" + cApp.Template.GetPathSTDZ(pole[i].ToString()) + "' width='16'  border='0' title='" + title + "' style='border:0px'>");
                    }
                }
                else
                {
                    strHTML.Append("<img src='"+cApp.Template.GetPathSTDZ(pole[i].ToString())+"' width='16'  border='0' title='" + title + "' style='border:0px'>");
                }

            }

            return strHTML.ToString();

        }
        /// <summary>
        /// Builds the print page for printOption.Stanice. PrintType 1 gives a list in which each
        /// station with items gets an h2 heading followed by its items in start order. Any other
        /// value gives zone tables in groups of four stations.
        /// </summary>
        internal string TV_GenerateHTMLPrint(cPrintOption printOption)
        {
            List<cPolozkaPoradTV> porady = this.LoadTVPorady(printOption.Stanice);

            // With TisknoutJenomPozor only flagged items are kept.
            if (printOption.TisknoutJenomPozor)
            {
                porady = porady.FindAll(_p => _p.Upozorneni == true);
            }

            if (printOption.PrintType == 1)
            {
                StringBuilder strProgram = new StringBuilder();

                foreach (cPolozkaPoradTV porad in porady)
                {
                    this.PregeneratePoradPrint(cApp.Template.ProgramTVitemPrintSeznam, porad, printOption);
                }

                foreach (cStaniceTV stanice in printOption.Stanice)
                {
                    List<cPolozkaPoradTV> p = porady.FindAll(_st => _st.Stanice == stanice.Nazev);

                    // Stations without items get no heading.
                    if (p.Count > 0)
                    {
                        strProgram.Append("<h2>" + WebUtility.HtmlEncode(stanice.Nazev) + "</h2>");

                        foreach (cPolozkaPoradTV porad in p)
                        {
                            strProgram.Append(porad.RenderHTML);
                        }
                    }
                }

                string strOut = cApp.Template.ProgramTVPrint;

                strOut = strOut.Replace("/*STYLE*/", cApp.Template.ProgramStylePrintSeznam);
                strOut = strOut.Replace("/*BODY*/", strProgram.ToString());

                return strOut.ToString();
            }

            foreach (cPolozkaPoradTV porad in porady)
            {
                this.PregeneratePoradPrint(cApp.Template.ProgramTVitem, porad, printOption);
            }




            List<cStaniceTV> currentSTanice = new List<cStaniceTV>();
            int count = 0;
            StringBuilder strProgram1 = new StringBuilder();
            // Stations are grouped in fours: a fifth station flushes the previous four. For ten
            // stations the groups are 4, 4 and 2, the last written after the loop.
            foreach (cStaniceTV stanice in printOption.Stanice)
            {

                count += 1;
                if (count > 4)
                {
                    count = 1;
                    strProgram1.Append(this.Get4Stanice(printOption, porady, currentSTanice));
                    currentSTanice.Clear();
                }

                currentSTanice.Add(stanice);

            }
            if (currentSTanice.Count > 0)
            {
                strProgram1.Append(this.Get4Stanice(printOption, porady, currentSTanice));
            }


            //render celé
            string strOut1 = cApp.Template.ProgramTVPrint;
            // The grid print uses the screen style, including the user CSS file, while the list
            // print above uses ProgramStylePrintSeznam.
            strOut1 = strOut1.Replace("/*STYLE*/", this.LoadStyle());
            strOut1 = strOut1.Replace("/*BODY*/", strProgram1.ToString());

            return strOut1.ToString();
        }

        /// <summary>
        /// Assigns items to the group's stations, sets renderChanel from the print option, and
        /// renders the zones with writeHeader true. Only stations marked Generated contribute item
        /// HTML, as RenderZone requires.
        /// </summary>
        private string Get4Stanice(cPrintOption printOption, List<cPolozkaPoradTV> porady, List<cStaniceTV> currentSTanice)
        {
            foreach (cStaniceTV stanice in currentSTanice)
            {
                stanice.SeznamPoradu.Clear();
                stanice.SeznamPoradu = porady.FindAll(_st => _st.Stanice == stanice.Nazev);

            }

            StringBuilder strProgram = new StringBuilder();
            this.renderChanel = printOption.TisknoutCisloKanalu;
            strProgram.Append("<table class='programTV'>");

            if (printOption.EnabledTimeZone)
            {
                strProgram.Append(this.RenderZone(TimeZone.Zona12, currentSTanice, false, true));
                strProgram.Append(this.RenderZone(TimeZone.Zona18, currentSTanice, false, true));
                strProgram.Append(this.RenderZone(TimeZone.Zona20, currentSTanice, false, true));
                strProgram.Append(this.RenderZone(TimeZone.Zona22, currentSTanice, false, true));
                strProgram.Append(this.RenderZone(TimeZone.ZonaNoc, currentSTanice, false, true));
            }
            else
            {
                strProgram.Append(this.RenderZone(TimeZone.None, currentSTanice, false, true));
            }

            strProgram.Append("</table>");

            return strProgram.ToString();
        }

    }
}
