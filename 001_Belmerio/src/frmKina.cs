/*
 * Shows the cinema or theatre programme as generated HTML in an embedded browser, and searches
 * that programme. Init fills the date and type combo boxes and sets a one-shot noLoad flag that
 * absorbs the load their own selection events would start. LoadKultura reads the displayed venues
 * from the local SQL CE database, asks GetKino for each venue's programme rows, wraps the result
 * in the page template, writes it to a temp file and navigates the browser there. Hledej runs a
 * separate search into dsLastSearch and reloads in search mode, where both LoadKultura and GetKino
 * restrict their queries to the ids found. Clicking a detail link in the page is caught in
 * web_Navigating and opens a frmDetailKina window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;

using System.Data.SqlServerCe;

using Belmerio.forms.Modules;
using Belmerio.Controls;

namespace Belmerio
{
    public partial class frmKina : frmModulBase
    {
        #region inicializace modulu
        /// <summary>
        /// Type codes for the current table, filled from cApp.Data.LoadSeznamTypuKin; code i
        /// belongs to type combo item i + 1, because item 0 is a blank "no filter" entry.
        /// </summary>
        private string[] kinaTypyCode = new string[] { };
        /// <summary>
        /// Venue rows (webid, nazev, obec, adresa, telefon) of the last load; cleared and refilled
        /// on each LoadKultura call.
        /// </summary>
        DataTable tbSeznamKultura = new DataTable();
        /// <summary>
        /// Chooses the table prefix through tabulka and the label keys for types; LoadKulturaDesign
        /// changes it when the user switches between cinemas and theatres.
        /// </summary>
        public int typKultury = 1; //1= kina, 2 = divadla
        /// <summary>
        /// Runs parallel to item_SelectDatum: datumy[k] is the day behind combo item k, so GetKino
        /// can look up the chosen date by SelectedIndex.
        /// </summary>
        ArrayList datumy = new ArrayList();
        /// <summary>
        /// The search form whose panelModule is hosted inside panelHledej.
        /// </summary>
        private frmKinaHledej refHledej;
        #endregion
 
        public frmKina()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it also keeps mainRef in RefMain.
        /// </summary>
        public frmKina(frmMain mainRef)
        {
            InitializeComponent();
            RefMain = mainRef;
            Init();
        }

        private void Init()
        {
            // Both panels fill the module area; the visibility flags below and the toolbar
            // handlers keep only one of them shown at a time.
            panelHledej.Dock = DockStyle.Fill;
            panelProgram.Dock = DockStyle.Fill;
            // The search form's own panel is moved into panelHledej, so its controls appear inside
            // this module rather than as a separate window.
            frmKinaHledej f = new frmKinaHledej(this);
            refHledej = f;
            Panel p = f.panelModule as Panel;
            panelHledej.Controls.Add(p);
            p.Dock = DockStyle.Fill;
            panelHledej.Visible = false;
            panelProgram.Visible = true;

            //texty
            toolStripButtonRozbalit.ToolTipText = cApp.Lang.GetText("kina_rozbalit_vse");
            toolStripButtonSbalit.ToolTipText = cApp.Lang.GetText("kina_skryt_vse");
            btnProgramHledej.Text = cApp.Lang.GetText("kina_vyhledavani");

            // Item 0 means every date; the DateTime.Now added next only fills slot 0 of datumy so
            // the indexes of the list and the combo stay aligned, and GetKino never reads it.
            item_SelectDatum.Items.Add(cApp.Lang.GetText("kina_kdy_vse"));
            datumy.Add(DateTime.Now);
            DateTime d = new DateTime(); ;
            // Adds eleven days, today through today + 10, as combo items 1 to 11; for example item
            // 3 maps to datumy[3] = now + 2 days.
            for (int i = 0; i < 11; i++)
            {
                d = DateTime.Now.AddDays(i);
                if (i == 0)
                {
                    item_SelectDatum.Items.Add(cApp.Lang.GetText("kina_kdy_dnes")); //dnes
                }
                else if (i == 1)
                {
                    item_SelectDatum.Items.Add(Function.DenVTydnuToString(d.DayOfWeek)+" - "+d.Date.ToString("d")); //zitra
                }
                else
                {
                    item_SelectDatum.Items.Add(Function.DenVTydnuToString(d.DayOfWeek) + " - " + d.Date.ToString("d")); //ostatni dny
                }

                datumy.Add(d);
            }            

            //**********************************
            kinaTypyCode = cApp.Data.LoadSeznamTypuKin(tabulka);
            // The blank item at index 0 means no type filter, so type codes start at combo index
            // 1.
            item_selectTypFilmu.Items.Clear();
            item_selectTypFilmu.Items.Add("    "); //neaktiviti 1.prvek;
            //prida podle jazyka preklad celeho nazvu u typu poradu
            for (int i = 0; i < kinaTypyCode.Length; i++)
            {
                // typKultury is still at its starting value here unless a caller changed it, so
                // this normally builds cinema type labels.
                if (typKultury == 1)
                {
                    item_selectTypFilmu.Items.Add(cApp.Lang.GetText("kina_typy_" + kinaTypyCode[i]));
                }
                else
                {
                    item_selectTypFilmu.Items.Add(cApp.Lang.GetText("divadla_typy_" + kinaTypyCode[i]));
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which calls LoadKultura; noLoad
            // makes that call return at once, so opening the module does not load the programme
            // yet and RefreshData does the first load.
            noLoad = true;
            item_SelectDatum.SelectedIndex = 0;

            // Gives the page's script an object to call through window.external, which the
            // expired-licence link in LoadKultura uses.
            web.ObjectForScripting = new Belmerio.Controls.WebScriptManager();
        }

        private void frmKina_Load(object sender, EventArgs e)
        {            

        }

        /// <summary>
        /// Prefix for table names (for example tabulka + "seznam", tabulka + "program", tabulka +
        /// "porady") and for type label keys; any typKultury other than 2 counts as cinemas.
        /// </summary>
        public string tabulka
        {
            get
            {
                if (typKultury == 2)
                    return "divadla";
                else
                    return "kina";
            }
        }
             
        /// <summary>
        /// Switches to the embedded search form; the programme panel is hidden but not reloaded.
        /// </summary>
        private void btnProgramHledej_Click(object sender, EventArgs e)
        {
            panelHledej.Visible = true;
            panelProgram.Visible = false;
            btnProgramHledej.Checked = true;
            btnProgramProgram.Checked = false;
        }

        private void btnProgramProgram_Click(object sender, EventArgs e)
        {
            btnProgramHledej.Checked = false;
            btnProgramProgram.Checked = true;
            btnProgramDivadla.Checked = false;
            panelProgram.Visible = true;
            panelHledej.Visible = false;
            // Index 0 selects cinemas; LoadKulturaDesign resets the type filter and reloads the
            // programme.
            LoadKulturaDesign(0);
        }
     
        /// <summary>
        /// Every character of typ is one type code, turned into a label keyed tabulka + "_typy_" +
        /// code and joined with ", "; for example typ "AB" becomes label(A) + ", " + label(B), and
        /// an empty typ gives "".
        /// </summary>
        private string GetTypPoraduKina(string typ)
        {
            string sRet = "";
            char[] chArr = typ.ToCharArray();
            for (int i = 0; i < chArr.GetLength(0); i++)
            {
                if (sRet.Length == 0)
                {
                    sRet = cApp.Lang.GetText(tabulka + "_typy_" + chArr[i]);
                }
                else
                {
                    sRet += ", " + cApp.Lang.GetText(tabulka + "_typy_" +chArr[i]);
                }
            }
            return sRet;
        }

        #region refresh
        /// <summary>
        /// aktualizuje program
        /// pokud je uzNacteno volá za uživatleovy vyžádání => tak se to vynutí
        /// </summary>
        public void RefreshData(bool Vynucena)
        {
            // A forced refresh always reloads; otherwise RefreshData() reloads only when nothing
            // has been loaded yet.
            if (Vynucena)
            {
                LoadKultura();
            }
            else
            {                
                RefreshData();                
            }
        }
        public void RefreshData()
        {            
            if (!isLoadNejakeData)
            {
                LoadKultura();
            }
        }
        #endregion
        /// <summary>
        /// Set to true after Hledej has shown results and cleared by any non-search load; the
        /// search panel close handlers use it to decide whether the normal programme must be
        /// reloaded.
        /// </summary>
        private bool isSearched = false; //ie hleda se k volani nemam refreshovat
        public bool uzByloNacteno = false; //aby se nacitalo kino do designu opakovane
        /// <summary>
        /// pokud je true ie tak se uz nekdy data mohla nacitat takže load design se nebude odehrávat           
        /// </summary>
        private bool noLoad = false;
        /// <summary>
        /// Set at the start of every load attempt and not cleared anywhere here, so once any load
        /// has started RefreshData() and LoadKultura(true) do nothing further.
        /// </summary>
        private bool isLoadNejakeData = false; //pokud je na datagridview nacteny program tak je soubor html NEprazdny
        public void LoadKultura()
        {
            LoadKultura(false);
        }        

        public void LoadKultura(bool kontrolujNacteni)
        {
            LoadKultura(kontrolujNacteni, false);
        }

        public void LoadKultura(bool kontrolujNacteni, bool isSearch)
        {
            // Swallows exactly one call after noLoad was set, then lets later calls through.
            if (noLoad)
            {
                noLoad = false;
                return;
            }

            // With kontrolujNacteni the call only loads when nothing has been loaded before.
            if (isLoadNejakeData)
            {                
                if (kontrolujNacteni)
                {
                    return;
                }
            }

            //pokud to je default také nacti
            if (!isSearch)
            {
                // A normal load leaves search mode, so closing the search panel later will not
                // reload needlessly.
                isSearched = false;
            }
            // Marked before the query runs, so a load that fails still counts as loaded for
            // RefreshData().
            isLoadNejakeData = true;

            // SqlString wraps the connection; it is closed in the finally block whatever happens.
            SqlString nd = new SqlString();
            try
            {
                nd.Open();
                panelCekej.Visible = true;
                panelCekej.Refresh();
                progresStav.Value = 5;
                tbSeznamKultura.Clear();

                // Only venues flagged display=1 are listed, in their configured order and then by
                // name; this text is replaced below in search mode.
                SqlCeCommand cmdSeznam = new SqlCeCommand("SELECT webid,nazev,obec,adresa,telefon FROM " + tabulka + "seznam WHERE display=1 ORDER BY [order] ASC, nazev ASC", nd.Conn);

                // The list starts with an empty string literal so the IN clause is valid even when
                // the search found nothing; two distinct venues give "'',@webid1,@webid2" after
                // the trailing comma is cut off.
                string sPredKina = "'',";
                if (isSearch)
                {
                    List<string> predKina = new List<string>();
                    // dsLastSearch must have been filled by Hledej before a search-mode load; each
                    // venue webid is added once as its own parameter.
                    foreach (DataRow r in dsLastSearch.Tables[0].Rows)
                    {
                        string webId = r["KinoWebId"].ToString();
                        if (!predKina.Contains(webId))
                        {
                            predKina.Add(webId);
                            string parName = "@webid" + predKina.Count;
                            sPredKina += parName + ",";
                            cmdSeznam.Parameters.AddWithValue(parName, webId);
                        }
                    }
                    // Drops the trailing comma left by the loop.
                    sPredKina = sPredKina.Substring(0, sPredKina.Length - 1);
                    cmdSeznam.CommandText = "SELECT webid,nazev,obec,adresa,telefon FROM " + tabulka 
                        + "seznam WHERE display=1 AND webid in (" + sPredKina + ") ORDER BY [order] ASC, nazev ASC";
                }
                SqlCeDataAdapter daKina = new SqlCeDataAdapter(cmdSeznam);
                daKina.Fill(tbSeznamKultura);

                isLoadNejakeData = true;
                StringBuilder obsahSb = new StringBuilder();
                string sKino = "";
                progresStav.Value = 10;
                // Progress runs from 10 to about 90 in equal integer steps of 80 / row count; with
                // 3 venues each step is 26, ending at 88, and with more than 80 venues the step is
                // 0; with no venues the loop never divides.
                for (int i = 0; i < tbSeznamKultura.Rows.Count; i++)
                {
                    progresStav.Value += 80 / tbSeznamKultura.Rows.Count;
                    // Column 0 is webid; GetKino returns "" when the venue has no matching
                    // programme, and such venues are left out of the page.
                    sKino = GetKino(tbSeznamKultura.Rows[i].ItemArray[0].ToString(), isSearch);

                    //pokud se vrati dany string je výsledek a pridavej se
                    if (sKino != "")
                    {
                        string tel = tbSeznamKultura.Rows[i]["telefon"].ToString();
                        if (tel.Length > 0)
                        {
                            tel = ", tel.: " + tel;
                        }
                        // A horizontal rule goes before each shown venue except the one at row
                        // index 0.
                        if (i > 0) obsahSb.Append("<tr><td colspan='6'><hr style='width:100%'></td></tr>");
                        // Venue name, town, address and phone are HTML-encoded before going into
                        // the page; the phone gets its ", tel.: " prefix only when present.
                        obsahSb.Append("<tr><td colspan='6'><div style='font-size:16px'><b>" + WebUtility.HtmlEncode(tbSeznamKultura.Rows[i].ItemArray[1].ToString()) + "</b> <span style='font-size:12px'>" + WebUtility.HtmlEncode(tbSeznamKultura.Rows[i].ItemArray[2].ToString()) + ", " + WebUtility.HtmlEncode(tbSeznamKultura.Rows[i].ItemArray[3].ToString()) + ", " + WebUtility.HtmlEncode(tbSeznamKultura.Rows[i].ItemArray[4].ToString()) + "</span></div></td></tr>");

                        // Cinemas get a six-column header (date, title, time, type, director,
                        // country); theatres get five columns with an empty last one, matching the
                        // rows GetKino fills from the template.
                        if (typKultury == 1)
                        {
                            obsahSb.Append("<tr>"
                            + "<th style='width:80px'>"+cApp.Lang.GetText("kina_vypis_datum")+"</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_nazev_poradu") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_cas") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_typ") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_rezie") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_zeme") + "</th>"
                            + "</tr>");
                        }
                        else
                        {
                            obsahSb.Append("<tr>"
                            + "<th style='width:80px'>" + cApp.Lang.GetText("kina_vypis_datum") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_nazev_poradu") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_cas") + "</th>"
                            + "<th>" + cApp.Lang.GetText("kina_vypis_typ") + "</th>"
                            + "<th></th>"
                            + "</tr>");
                        }
                        obsahSb.Append(sKino);
                    }                    
                    
                }

                // When no venue produced rows, one message is chosen in order: no venue
                // configured, licence info not loaded (PlatnostDo is DateTime.MinValue), licence
                // expired, or nothing found for the current filter.
                if (obsahSb.ToString() == "")
                {
                    //Žádná licence => info se nastavují v programa
                    Licence l = cApp.Data.LoadInfoLicence("tv");
                    
                    //pokud neni nacteno zarizeni, nebo uzivatel nenastavil info
                    if (cApp.KulturniZarizeni.Count == 0)
                    {
                        obsahSb.Append("<br><br><b style='font-size:14px'>" + cApp.Lang.GetText("nenastaveno_kino") + "</b>");
                    }
                    else if (l.PlatnostDo == DateTime.MinValue)
                    {
                        obsahSb.Append("<br><br><b style='font-size:14px'>"+cApp.Lang.GetText("licence_nenacteno")+"</b>");
                    }
                    else if (l.PlatnostDo < DateTime.Now)
                    {
                        // The expired-licence text is a link whose click calls LicenceOpen on the
                        // ObjectForScripting set in Init and returns false, so the browser does
                        // not follow the link.
                        obsahSb.Append("<br><br><b style='font-size:14px'><a href='#' onclick='window.external.LicenceOpen();return false;'>"+ string.Format(cApp.Lang.GetText("licence_vyprsela"), l.PlatnostDo) + "</a></b>");
                    }
                    else
                    {
                        obsahSb.Append("<br><br><b style='font-size:14px'>"+ cApp.Lang.GetText("kina_hlaska_nenalezen") + "</b>");
                    }
                }

                string htmlObsah = ""; //muze se meni at to je pripravene                    
                //strana získaná podle šablony

                //sem bude nacteno html, predam mu jen style a telo objektu
                cHTMLbuilder htmlBuilder = new cHTMLbuilder();
                htmlObsah = cApp.Template.KinaBody;

                htmlObsah = htmlObsah.Replace("/*CSS*/", cApp.Template.ProgramStyle);
                htmlObsah = htmlObsah.Replace("[%PROGRAM%]", obsahSb.ToString());

                //bude se uvad html do stranky bez reloadu a pokud strana nema stejnou lokaci tak dojde qurvapádu
                htmlObsah = htmlObsah.Replace("[%PICDIR%]", cApp.Template.PathTemplate.Replace("\\", "/") + "img/");
                
                // The page is written to a fixed file in the temp folder, overwritten on each
                // load, and the browser is pointed at that file.
                string htmlFilePath = Path.GetTempPath() + "365dni_kina.htm";

                htmlBuilder.SaveHTMLtoFile(htmlObsah, htmlFilePath);
                progresStav.Value = 90;
                web.Navigate(htmlFilePath);
                
                progresStav.Value = 100;
                progresStav.Refresh();
            }
            catch(Exception ex)
            {
                // Any failure is only logged; the user sees whatever page the browser had before.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
            finally
            {
                // Runs on success and on failure, so the wait panel never stays on screen and the
                // connection is always released.
                panelCekej.Visible = false;
                nd.CloseConnection();
            }
        }
        /// <summary>
        /// Result of the last Hledej run, table "result"; its KinoWebId and id columns drive
        /// search-mode loads.
        /// </summary>
        private DataSet dsLastSearch;
        /// <summary>
        /// Builds the HTML rows of one venue's programme from the KinaPorad template, one filled
        /// copy per programme row, honouring the date and type combos or, in search mode, only the
        /// ids in dsLastSearch.
        /// </summary>
        private string GetKino(string idWebKina, bool isSearch)
        {
            SqlString nd = new SqlString();
            // Stays false unless the reader returns at least one row; that decides between
            // returning "" and the built HTML.
            bool uzDataByla = false;
            StringBuilder vsMain = new StringBuilder();

            try
            {
                nd.Open();
                SqlCeCommand cmd = new SqlCeCommand();
                // The venue id is the only value passed as a parameter here; the date strings
                // below are built into the SQL text.
                cmd.Parameters.AddWithValue("@idWebKina", idWebKina);

                //dotaz pro vsechny
                string vypis_select = "select "
                    + "PO.klikaci as klikaci,"
                    + "PR.id_web_program as id, "
                    + "PR.datum_od, "
                    + "PR.datum_do,"
                    + "PR.cas, "
                    + "PO.nazev,PO.orig_nazev,"
                    + "PO.popisek, "
                    + "PO.typ,"
                    + "PO.zeme,"
                    + "PO.hodnoceni,"
                    + "PO.hodnotilo,"
                    + "PO.obrazek,"
                    + "PO.delka,"
                    + "PO.id_porad as id_porad,"
                    + "PO.rezie,"
                    + "PO.hraji "
                    + "FROM " + tabulka + "program as PR "
                    + "LEFT JOIN " + tabulka + "porady as PO ON PR.id_porad=PO.id_porad "
                    + "WHERE (PR.id_web_kina=@idWebKina)";

                //hladam podle zvoleneho datumu
                string[] vyhledat = new string[5];
                // Combo item 1 is today; the date is written as a string literal of year, month
                // and day without padding, with both bounds set to the same day.
                if (item_SelectDatum.SelectedIndex == 1)
                {
                    DateTime dtmp = DateTime.Now;
                    DateTime dtmp2 = DateTime.Now;
                    string sDatUzD = "'" + dtmp.Year + "-" + dtmp.Month + "/" + dtmp.Day + "'";
                    string sDatZitraOD = "'" + dtmp2.Year + "-" + dtmp2.Month + "/" + dtmp2.Day + "'";

                    //první musi byt konec vetsi i nez dnes
                    vyhledat[0] = "((PR.datum_do>=" + sDatUzD + " AND  PR.datum_od<=" + sDatUzD + ") OR "
                    //zacind zitra ukazuj
                    + "(PR.datum_od>=" + sDatZitraOD + " AND  PR.datum_do<=" + sDatUzD + ") OR "
                    //zacina dnes a trva dnes neskonci celou dobu
                    + "(PR.datum_od>=" + sDatUzD + " AND  PR.datum_do<=" + sDatZitraOD + "))";
                }
                else if (item_SelectDatum.SelectedIndex > 1)
                {
                    // Items 2 to 11 take their day from datumy; item 0 adds no date condition, so
                    // every date is listed.
                    DateTime dod = ((DateTime)datumy[item_SelectDatum.SelectedIndex]);
                    DateTime ddo = ((DateTime)datumy[item_SelectDatum.SelectedIndex]);

                    string sDatUzD = "'" + dod.Year + "-" + dod.Month + "/" + dod.Day + "'";
                    string sDatZitraOD = "'" + ddo.Year + "-" + ddo.Month + "/" + ddo.Day + "'";

                    //první musi byt konec vetsi i nez dnes
                    vyhledat[0] = "((PR.datum_do>=" + sDatUzD + " AND  PR.datum_od<=" + sDatUzD + ") OR "
                    //zacind zitra ukazuj
                    + "(PR.datum_od>=" + sDatZitraOD + " AND  PR.datum_do<=" + sDatUzD + ") OR "
                    //zacina dnes a trva dnes neskonci celou dobu
                    + "(PR.datum_od>=" + sDatUzD + " AND  PR.datum_do<=" + sDatZitraOD + "))";

                }
                //pokud se vybirat typ filmu
                if (item_selectTypFilmu.SelectedIndex > 0)
                {
                    // Type codes are matched with LIKE %code% because one programme's typ holds
                    // several codes; a combo index beyond the code list resets the combo to the
                    // blank entry instead of filtering.
                    if (item_selectTypFilmu.SelectedIndex - 1 < kinaTypyCode.Length)
                    {
                        cmd.Parameters.AddWithValue("@typ", "%" + kinaTypyCode[item_selectTypFilmu.SelectedIndex - 1] + "%");
                        vyhledat[1] = " PO.typ LIKE @typ";
                    }
                    else
                    {
                        item_selectTypFilmu.SelectedIndex = 0;
                    }
                    //1 AND 2 - ostatní vkládám do těchto nebo poté s manikou OR
                }                
                string vyhledat_zaloha = "";
                // Joins the non-empty conditions with AND, each in its own parentheses; empty or
                // unset slots are skipped.
                for (int i = 0; i < vyhledat.Length; i++)
                {
                    if (vyhledat[i] != "" && vyhledat[i] != null)
                    {
                        if (vyhledat_zaloha == "")
                        {
                            vyhledat_zaloha = "(" + vyhledat[i] + ")";
                        }
                        else
                        {
                            vyhledat_zaloha += " AND (" + vyhledat[i] + ")";
                        }
                    }
                }

                // In search mode the date and type combos are ignored and only the program keys
                // found by Hledej are kept; the list starts with "0," and the IndexOf check on
                // ",id," skips repeats, so ids 5, 12, 5 give "0,5,12".
                string sPredKina = "0,";
                if (isSearch)
                {
                    foreach (DataRow r in dsLastSearch.Tables[0].Rows)
                    {
                        if (sPredKina.IndexOf("," + r["id"].ToString() + ",") == -1)
                        {
                            sPredKina += r["id"].ToString() + ",";
                        }
                    }                    
                    sPredKina = sPredKina.Substring(0, sPredKina.Length - 1);
                    vypis_select += " AND PR.pk" + this.tabulka + "program IN (" + sPredKina + ")";
                }
                else
                {
                    if (vyhledat_zaloha != "")
                    {
                        vypis_select += " AND ( " + vyhledat_zaloha + " )";
                    }
                }
                Console.WriteLine(vypis_select);
                string vypis_komercni = "";

                cmd.Connection = nd.Conn;
                cmd.CommandText = vypis_select;

                StringBuilder vsb = new StringBuilder();
                // KinaPorad is the per-row HTML template whose [%...%] placeholders are filled
                // below.
                vypis_komercni = cApp.Template.KinaPorad;

                SqlCeDataReader dr = cmd.ExecuteReader();
                SmartDataReaderCE sdr = new SmartDataReaderCE(dr);

                bool lichy = false;
                string freipan = "";

                //id pořadu
                string iDcka = "";
                while (sdr.Read())
                {
                    uzDataByla = true;
                    vsb = new StringBuilder();

                    iDcka = sdr.GetString("id");
                    // Each row starts from a fresh copy of the template; the date shows datum_od
                    // and datum_do as day.month, joined with " - ".
                    vsb.Append(vypis_komercni);

                    //Id_web_program => pokud je kliknuteli logo
                    vsb.Replace("[%DATUM%]",sdr.GetDateTime("datum_od").ToString("d.M")+" - "+sdr.GetDateTime("datum_do").ToString("d.M"));
                    vsb.Replace("[%ID%]", iDcka);
                    vsb.Replace("[%REZIE%]", WebUtility.HtmlEncode(sdr.GetString("rezie")));
                    vsb.Replace("[%HRAJI%]", WebUtility.HtmlEncode(sdr.GetString("hraji")));
                    // Rows with klikaci "1" get a plus icon that calls visi on the row's 'porad' +
                    // id element, and a link to _kino_detail_ + id that web_Navigating intercepts;
                    // other rows get no link.
                    if (sdr.GetString("klikaci") == "1")
                    {
                        //platna licence
                        vsb.Replace("[%LINK1%]", "<img id=\"pic_id_" + iDcka + "\" onclick=\"visi('porad" + iDcka + "',this)\" " +
                                   "style=\"cursor: hand;\"  src=\"" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.Plus) + "\" alt=\"Podrobné info o pořadu\" title=\"Podrobné info o pořadu\" border=\"0\" height=\"9\" width=\"9\">" + "<a href='_kino_detail_" + iDcka + "'>");
                        vsb.Replace("[%LINK2%]", "</a>");
                        vsb.Replace("[%N1%]", "");
                        vsb.Replace("[%N2%]", "");
                    }
                    else
                    {
                        vsb.Replace("[%LINK1%]", "");
                        vsb.Replace("[%LINK2%]", "");
                    }

                    vsb.Replace("[%NAZEV%]", WebUtility.HtmlEncode(sdr.GetString("nazev")));
                    // Show times are stored separated by '|' and shown separated by ", ".
                    vsb.Replace("[%CAS%]", WebUtility.HtmlEncode(sdr.GetString("cas").Replace("|", ", ")));
                    // Type codes are turned into labels by GetTypPoraduKina.
                    vsb.Replace("[%TYP%]", this.GetTypPoraduKina(sdr.GetString("typ")));
                    

                    //zabarveni
                    if (lichy)
                    {
                        vsb.Replace("[%LICHY%]", " class='sudy'");
                    }
                    else
                    {
                        vsb.Replace("[%LICHY%]", " class=''");
                    }

                    // Alternate rows get class 'sudy': rows 2, 4, 6 and so on, since lichy starts
                    // false.
                    lichy = !lichy;

                    if (tabulka == "kina")
                    {

                        freipan = "";
                        // Cinemas get a ten-star rating: a rating of 7 gives 7 filled stars
                        // followed by 3 empty ones; theatres get no rating.
                        string sH = WebUtility.HtmlEncode(sdr.GetString("hodnoceni"));
                        //pln hvezdy podle hodnoceni
                        for (int i = 0; i < Function.StringToInt(sH); i++)
                        {
                            freipan += "<img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.hvezda) + "' border='0'  title='Hodnocení: " + sH + " z 10'>";
                        }

                        //doplň do deseti hvězdami prazdnými
                        for (int i = 0; i < 10 - Function.StringToInt(sH); i++)
                        {
                            freipan += "<img src='" + cApp.Template.GetPathFile(cTemplate.TemplateFileType.hvezdaOf) + "' border='0' title='Hodnocení: " + sH + " z 10'>";
                        }
                        vsb.Replace("[%HODNOCENI%]", freipan);
                    }
                    else
                    {
                        vsb.Replace("[%HODNOCENI%]", "");
                    }

                    vsb.Replace("[%ZEME%]", WebUtility.HtmlEncode(sdr.GetString("zeme")));
                    vsb.Replace("[%POPIS1%]", WebUtility.HtmlEncode(sdr.GetString("popisek")));

                    // Only the file name of obrazek is looked up in cApp.PathPictures; the image
                    // is shown only when that file exists there.
                    string zaloha = sdr.GetString("obrazek");

                    if (zaloha != "")
                    {
                        //pokud existuje nastav
                        if (File.Exists(cApp.PathPictures + Path.GetFileName(zaloha)))
                        {
                            vsb.Replace("[%PICTURE%]", "<img src='" + WebUtility.HtmlEncode(cApp.PathPictures + Path.GetFileName(zaloha)) + "' width='50%'>");
                        }
                        else
                        {
                            vsb.Replace("[%PICTURE%]", "");
                        }
                    }
                    else
                    {
                        vsb.Replace("[%PICTURE%]", "");
                    }                   

                    vsMain.Append(vsb.ToString());
                    
                    vsb = null;
                }
                dr.Close();
            }
            catch(Exception ex)
            {
                // On a failure the error is logged and any rows built before it are still
                // returned.
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Chyba při načteni záznamu Kino pořadu \r\n"));
            }
            finally
            {
                nd.CloseConnection();
            }


            // An empty string tells LoadKultura to leave this venue out.
            if (!uzDataByla)
            {
                return "";
            }
            else
            {
                return vsMain.ToString();
            }
        }

        #region comboboxs
        private void item_selectTypFilmu_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Orange marks an active type filter; the blank entry at index 0 means none.
            if (item_selectTypFilmu.SelectedIndex == 0)
            {
                item_selectTypFilmu.BackColor = Color.White;
            }
            else
            {
                item_selectTypFilmu.BackColor = Color.Orange;
            }
            // Any filter change reloads, unless noLoad absorbs this call.
            LoadKultura();
        }

        private void item_SelectDatum_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadKultura();
        }

        private void item_SelectDatum_Click(object sender, EventArgs e)
        {
        }

        private void toolComboTabulka_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        #endregion
   
        #region handlery pro akce v browseru
        /// <summary>
        /// Switches between cinemas (0) and theatres (1), rebuilds the type list for the new table
        /// and reloads once.
        /// </summary>
        private void LoadKulturaDesign(int SelectedIndex)
        {
            // Shares the one-shot noLoad flag with LoadKultura; if it is set, this switch is
            // dropped entirely.
            if (noLoad)
            {
                noLoad = false;
                return;
            }
            //0 - kina; 1 - divadla
            if (SelectedIndex == 0)
            {
                typKultury = 1;
            }
            else if (SelectedIndex == 1)
            {
                typKultury = 2;
            }

            // Type codes differ per table, so the list and its labels are rebuilt after typKultury
            // changes.
            kinaTypyCode = cApp.Data.LoadSeznamTypuKin(tabulka);
            item_selectTypFilmu.Items.Clear();
            item_selectTypFilmu.Items.Add("    "); //neaktiviti 1.prvek;
            //prida podle jazyka preklad celeho nazvu u typu poradu
            for (int i = 0; i < kinaTypyCode.Length; i++)
            {
                if (typKultury == 1)
                {
                    item_selectTypFilmu.Items.Add(cApp.Lang.GetText("kina_typy_" + kinaTypyCode[i]));
                }
                else
                {
                    item_selectTypFilmu.Items.Add(cApp.Lang.GetText("divadla_typy_" + kinaTypyCode[i]));
                }
            }

            // Setting SelectedIndex after Items.Clear raises SelectedIndexChanged, whose
            // LoadKultura call noLoad absorbs, so the explicit LoadKultura that follows is the
            // only reload.
            noLoad = true;
            item_selectTypFilmu.SelectedIndex = 0;
            LoadKultura();
            web.Focus();
        }

        private void web_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string klik = e.Url.ToString();

            // Detail links carry "_kino_detail_" followed by the programme id; the 13 added to
            // indexOf is the length of that marker, so the rest of the URL is the id.
            int indexOf = klik.IndexOf("_kino_detail_");

            if (indexOf > 0)
            {
                // Cancelling keeps the generated page in the browser instead of navigating to the
                // link target.
                e.Cancel = true;
                //zrusim proklik;

                //navízaný handler pokud jsy v kine (opaky u divadel)
                if (typKultury == 1)
                {
                    LoadDetailKultura(klik.Substring(indexOf + 13), TypKultury.kina);
                }
                else if (typKultury == 2)
                {
                    LoadDetailKultura(klik.Substring(indexOf + 13), TypKultury.divadla);
                }
                
            }
        }

        /// <summary>
        /// Opens a new, non-modal detail window on each call.
        /// </summary>
        public void LoadDetailKultura(string id_web_kina, TypKultury typ)
        {
            frmDetailKina f = new frmDetailKina();
            f.LoadData(id_web_kina, typ);
            f.Show();
        }
        #endregion

        #region menu akce

        private void toolComboTabulka_Click(object sender, EventArgs e)
        {

        }
       
        private void toolStripButtonRozbalit_Click(object sender, EventArgs e)
        {
            // Calls page functions that the template must define: expandAll expands and expandAll2
            // collapses. Without a loaded document (Mono's browser has none) there is nothing to do.
            if (web.Document != null) web.Document.InvokeScript("expandAll"); 
        }

        private void toolStripButtonSbalit_Click(object sender, EventArgs e)
        {
            if (web.Document != null) web.Document.InvokeScript("expandAll2"); 
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Same as the cinema button but switches to theatres with index 1.
        /// </summary>
        private void btnProgramDivadla_Click(object sender, EventArgs e)
        {
            btnProgramHledej.Checked = false;
            btnProgramProgram.Checked = false;
            btnProgramDivadla.Checked = true;
            panelProgram.Visible = true;
            panelHledej.Visible = false;
            LoadKulturaDesign(1);
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            // The toolbar toggle shows or hides the inline search panel; hiding it reloads the
            // normal programme only when search results are shown.
            panelSearch.Visible = toolStripButtonSearch.Checked;
            if (!toolStripButtonSearch.Checked)
            {
                if (isSearched)
                {
                    LoadKultura();
                }
            }
            else
            {
                txtText.Focus();
            }
        }

        private void labTypPoradu_Click(object sender, EventArgs e)
        {

        }

        private void cmbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnHledej_Click(object sender, EventArgs e)
        {
            Hledej();
        }

        /// <summary>
        /// Builds a filtered query over the current table from the search panel, refuses result
        /// sets of more than 100 rows, stores the rows in dsLastSearch and reloads the page in
        /// search mode.
        /// </summary>
        private void Hledej()
        {
            SqlString nd = new SqlString();
            try
            {
                #region 1 nactu data a zacnu pripravovat dotaz
                // At least one of the name and description boxes must be ticked, so name is ticked
                // when neither is.
                if (!chcNazev.Checked && !chcPopis.Checked)
                {
                    //pokud nejsou oba vybrany
                    chcNazev.Checked = true;
                }

                SqlCeCommand cmd = new SqlCeCommand();
                string[] vyhledat = new string[5];

                //priprava na pole AND 6 vcetne indexOfu-
                string[] vyhledat2 = new string[3];
                //priprava na OR 3 vcetne indexOfu

                //pro nazev
                if (!txtText.Text.Equals(""))
                {
                    // The same @text parameter serves the name and description conditions, which
                    // are joined with OR.
                    cmd.Parameters.Add("@text", SqlDbType.NVarChar);
                    cmd.Parameters["@text"].Value = "%" + txtText.Text + "%";
                    if (chcNazev.Checked)
                    {
                        vyhledat2[0] = "PO.nazev LIKE @text";
                    }
                    if (chcPopis.Checked)
                    {
                        vyhledat2[1] = "PO.popisek LIKE @text";
                    }
                }

                string vyhledatmezi = "";
                for (int i = 0; i < vyhledat2.Length; i++)
                {
                    if (vyhledat2[i] != null)
                    {
                        if (vyhledatmezi.Length == 0)
                        {
                            vyhledatmezi = vyhledat2[i];
                        }
                        else
                        {
                            vyhledatmezi += " OR " + vyhledat2[i];
                        }
                    }
                }

                if (vyhledatmezi.Length > 0)
                {
                    vyhledatmezi = "(" + vyhledatmezi + ")";
                }

                // Slot 0 holds the text condition; slots 1 and 2 stay empty and the combine loop
                // below skips them.
                vyhledat[0] = vyhledatmezi;

                string vyhledatosoba = "";
                vyhledat[2] = vyhledatosoba;
                if (txtOsoba.Text.Trim().Length > 0)
                {
                    cmd.Parameters.Add("@osoba", SqlDbType.NVarChar);
                    cmd.Parameters["@osoba"].Value = "%" + txtOsoba.Text + "%";
                    // One person text is matched against director, music, script, camera,
                    // production and cast; the loop below wraps this OR chain in parentheses
                    // before joining it with AND.
                    vyhledat[3] = "PO.rezie LIKE @osoba OR PO.hudba LIKE @osoba OR PO.scenar LIKE @osoba OR PO.kamera LIKE @osoba OR PO.produkce LIKE @osoba OR PO.hraji LIKE @osoba";
                }

                DateTime data_od = new DateTime();
                DateTime data_do = new DateTime();
                if (!txtDatumOd.Text.Equals(""))
                {
                    try
                    {
                        // A date that does not parse shows an error message and ends the search
                        // before any query runs.
                        data_od = DateTime.Parse(txtDatumOd.Text);
                        cmd.Parameters.Add("@datum_od", SqlDbType.DateTime);
                        cmd.Parameters["@datum_od"].Value = data_od;                        
                    }
                    catch
                    {
                        MessageBox.Show(cApp.Lang.GetText("chybny_format_datumu"), "365dní", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    cmd.Parameters.Add("@datum_od", SqlDbType.DateTime);
                    // Without a start date the window begins ten months before now.
                    cmd.Parameters["@datum_od"].Value = DateTime.Now.AddMonths(-10); //pokud neni nastaveno tak vypni 
                }

                if (!txtDatumDo.Text.Equals(""))
                {
                    try
                    {
                        data_do = DateTime.Parse(txtDatumDo.Text);
                        cmd.Parameters.Add("@datum_do", SqlDbType.DateTime);
                        cmd.Parameters["@datum_do"].Value = data_do;
                    }
                    catch
                    {
                        MessageBox.Show(cApp.Lang.GetText("chybny_format_datumu"), "365dní", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                else
                {
                    cmd.Parameters.Add("@datum_do", SqlDbType.DateTime);
                    cmd.Parameters["@datum_do"].Value = data_do;
                    // Without an end date the window ends ten months after now.
                    cmd.Parameters["@datum_do"].Value = DateTime.Now.AddMonths(10); //pokud neni nastaveno tak vypni
                }

                // A programme matches when it starts inside the window, ends inside it, or starts
                // before and ends after it; this slot is always filled, so the WHERE clause is
                // never empty.
                vyhledat[4] = "(( PR.datum_od>=@datum_od AND PR.datum_od<=@datum_do)"
                    + "OR (datum_do>=@datum_od AND datum_do<=@datum_do)"
                    + "OR (datum_od<@datum_od AND datum_do>@datum_do))";

                string vse = "";
                for (int i = 0; i < vyhledat.Length; i++)
                {
                    if (vyhledat[i] != null && vyhledat[i].Length > 0)
                    {
                        if (vse.Length == 0)
                        {
                            vse = " ( " + vyhledat[i] + " ) ";
                        }
                        else
                        {
                            vse += " AND ( " + vyhledat[i] + " ) ";
                        }
                    }
                }

                // KinoWebId and id are the columns LoadKultura and GetKino read from dsLastSearch;
                // the program table is right-joined to the venues, so program rows stay even
                // without a matching venue.
                string cmdText = "SELECT "
                    + "K.webid as KinoWebId, "
                    + "PR.pk" + this.tabulka + "program as id,  "
                    + "PO.nazev as nazev,"
                    + "PR.datum_od as datum_od,"
                    + "PR.datum_do as datum_do,"
                    + "PR.cas as cas, "
                    + "PO.zeme as zeme,"
                    + "PR.id_web_program as id_web_program,"
                    + "(K.nazev) as kino "
                    + " FROM " + this.tabulka + "porady AS PO "
                    + " LEFT JOIN (" + this.tabulka + "seznam as K RIGHT JOIN " + this.tabulka + "program as PR ON K.WebId = PR.id_web_kina) ON PO.id_porad = PR.id_porad "
                    + " WHERE " + vse + " ORDER BY PR.datum_od ASC";
                // The count query runs first with the same conditions, so an oversized search
                // stops before any data is fetched.
                cmd.CommandText= "SELECT COUNT(*) as celkem " 
                    + " FROM " + this.tabulka + "porady AS PO "
                    + " LEFT JOIN (" + this.tabulka + "seznam as K RIGHT JOIN " + this.tabulka + "program as PR ON K.WebId = PR.id_web_kina) ON PO.id_porad = PR.id_porad "
                    + " WHERE " + vse;
                

                #endregion

                #region 2 hledani a jejich vysledek
                nd.Open();
                cmd.Connection = nd.Conn;

                int vysl = (int)cmd.ExecuteScalar();

                // More than 100 hits only shows a message; the previous search results and page
                // stay as they were.
                if (vysl > 100)
                {
                    MessageBox.Show(cApp.Lang.GetText("hledej_mnoho"), cApp.Lang.GetText("hledej_nadpis"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                cmd.CommandText = cmdText;

                dsLastSearch = new DataSet();
                SqlCeDataAdapter daVars = new SqlCeDataAdapter(cmd);
                daVars.Fill(dsLastSearch, "result");
                isSearched = true;
                // kontrolujNacteni is false here, so the reload happens even though data was
                // loaded before.
                LoadKultura(false, true);
                #endregion
            }
            catch(Exception ex)
            {
                // The user sees a generic error and the details go to the log.
                MessageBox.Show(cApp.Lang.GetText("kina_hledej_chyba"), cApp.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
            finally
            {
                nd.CloseConnection();
            }
        }

        private void btnSearchClose_Click(object sender, EventArgs e)
        {
            panelSearch.Visible = false;
            toolStripButtonSearch.Checked = false;
            // Reloads only when search results are on screen.
            if (isSearched)
            {
                LoadKultura();
            }
        }

        private void txtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// zachycuje Enter a jeho prevadeni do handleru
        /// </summary>
        private void txtText_KeyDown(object sender, KeyEventArgs e)
        {
            // All four search text boxes share this handler, but Enter or Tab starts a search only
            // when the main text box is not empty.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!txtText.Text.Equals(""))
                {
                    Hledej();
                }
            }
        }               
    }
}
