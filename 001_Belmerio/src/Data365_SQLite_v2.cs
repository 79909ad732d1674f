using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace Belmerio
{
    #region datova data
    /// <summary>
    /// Holds the outcome of one GetAutorizace call. The lists are never cleared, so a second call
    /// on the same instance appends its records after the earlier ones.
    /// </summary>
    public class Autorization
    {
        #region MAIN DATA
        public string verzeNutna;
        public string verzeNutnaVelikost;
        public string verzeVolna;
        public string verzeVolnaVelikost;

        public string licenceProdlouzeniLink;
        public string licenceProdlouzeniText;

        public string MD5code; // vraci autorizacni server
        public DateTime casServeru;
        public DateTime datumExpirace;
        /// <summary>
        /// Second field of the line tagged "loga". If int.Parse fails, the error is logged and the
        /// previous value stays.
        /// </summary>
        public int verzeLoga;
        /// <summary>
        /// Besides the listed codes, GetAutorizace sets 100 when a download reports LatestError and
        /// 22 on an ERROR-LICENCE reply.
        /// </summary>
        public int errorNo; //0 = bez chyby, 
                                //5 = obecna chyba, 
                                //6 = IDH zmena
                                //7 = Autorizacni server neznormni data
                                //8 = Spojeni vypadlo v pulce
                                //9 = Spatny format casu
                                //10 = Neplatne uzivatelske jmeno nebo heslo (ERROR-AUTH)
        public bool zmenaIDH;
        /// <summary>
        /// Set true after a full successful parse, and also in the branch where the first reply is
        /// neither 32 characters nor ERROR-AUTH (errorNo 5).
        /// </summary>
        public bool autorizaceKomplet;
        /// <summary>
        /// Read from the second line of an ERROR-IDH reply when that line contains "="; everything
        /// from index 3 onward is converted to the number.
        /// </summary>
        public int pocetZmenIDH;

        #endregion

        #region STANICE TV, RADIA, KINA, PROGRAMY, CASTI

        /// <summary>
        /// Receives one StanicePolozkaAutorizace per five-field record of the "tv" line, each with
        /// typ set to "TV".
        /// </summary>
        public ArrayList staniceTV = new ArrayList();
        /// <summary>
        /// Lines tagged "radio" are skipped by the parser, so GetAutorizace adds nothing to this
        /// list.
        /// </summary>
        public ArrayList staniceRadia = new ArrayList();
        /// <summary>
        /// Receives KulturaPolozkaAutorizace records from the "kino" line that have exactly nine
        /// fields.
        /// </summary>
        public ArrayList staniceKina = new ArrayList();
        /// <summary>
        /// Receives nine-field records from the "divadlo" line whose first field is "divadlo".
        /// </summary>
        public ArrayList staniceDivadla = new ArrayList();
        /// <summary>
        /// Receives ReklamaPolozkaAutorizace records from five-field records of the "reklama" line.
        /// </summary>
        public ArrayList reklama = new ArrayList();
        /// <summary>
        /// Receives one PocasiPozkaAutorizace per weather record that has more than two fields.
        /// </summary>
        public ArrayList pocasi = new ArrayList();
        private ArrayList pocasiDen = new ArrayList();
        /// <summary>
        /// Starts with empty text and link, so the config writes after parsing store empty strings
        /// when no "reklama_text" line arrives.
        /// </summary>
        public ReklamaText reklamaText = new ReklamaText();
        public ArrayList licenceInfo = new ArrayList();
        /// <summary>
        /// Receives Licence objects from "licence" records whose first field is "licence".
        /// </summary>
        public ArrayList licence = new ArrayList();

        #endregion

        public Autorization()
        {
        }

        /// <summary>
        /// Runs the whole handshake and parse. It returns true only when the success body was read
        /// to END without an exception. Most false returns leave a code in errorNo; the
        /// forced-update paths instead end the program and return false without setting it.
        /// </summary>
        public Boolean GetAutorizace()
        {
            // The row separator splits one tagged line into several records. The item separator
            // splits a record into fields, and the first field of a line is its tag.
            char oddelovac_radek_char = (char)(19);//3
            char oddelovac_polozka_char = (char)(18);//2
            string retval;
            string req = "";
            string s;
            char[] oddelovac_radek = { oddelovac_radek_char };
            string[] polizka;
            char[] oddelovac_polozka = { oddelovac_polozka_char };

            // Credentials are reloaded from the config into cApp on every call, before any request
            // is built.
            cApp.Username = cApp.Data.ConfigGet("username");
            cApp.Password = cApp.Data.ConfigGet("password");
            string url;
            cDownload orly = new cDownload();

            // The first request carries no password: only the username, the raw machine identifier
            // (sent as both idh and idx), the beta flag and the application version.
            req = cApp.TVPROGRAM_AUTORIZACE;
            req += "jmeno=" + cDownload.UrlEncode(cApp.Username);
            req += "&idh=" + cDownload.UrlEncode(cApp.idhdd);
            req += "&idx=" + cDownload.UrlEncode(cApp.idhdd);
            req += cApp.beta;
            req += "&ver=" + cDownload.UrlEncode(cApp.ApplicationVersion);

            // GetUrl returns the reply text. A non-empty LatestError means the transfer failed,
            // and that is reported as errorNo 100 before the reply is looked at.
            url = orly.GetUrl(req);
            cApp.Log.AddDebugLevel2(url);
            if (!orly.LatestError.Equals(""))
            {
                errorNo = 100;
                return false;
            }
            // Only a 32-character reply counts as a challenge, which is the same length as the hex
            // output of MD5 below. Any other reply goes to the else branch.
            if (url.Length == 32)//32
            {
                // The password is never sent as written. What is sent is MD5 of username +
                // challenge + password; for example, user "a", challenge C and password "p" give
                // MD5("a" + C + "p").
                string upwdstr = cApp.Username + url + cApp.Password;
                upwdstr = MD5(upwdstr);
                upwdstr.ToLower();
                // When zmenaIDH is set, the request adds idh_zmena=true to announce a changed
                // machine identifier. Otherwise the plain form below is used.
                if (zmenaIDH)
                {
                    req = cApp.TVPROGRAM_AUTORIZACE;
                    req += "jmeno=" + cDownload.UrlEncode(cApp.Username);
                    req += "&pass=" + upwdstr;
                    req += "&idh_zmena=true";
                    req += "&idh=" + cDownload.UrlEncode(cApp.Username) + "&pass=" + upwdstr + "&idh=" + MD5(cApp.idhdd);
                }
                else
                {
                    // In the normal form, idh carries the MD5 of the machine identifier rather
                    // than the raw value sent in the first request.
                    req = cApp.TVPROGRAM_AUTORIZACE;
                    req += "jmeno=" + cDownload.UrlEncode(cApp.Username);
                    req += "&pass=" + upwdstr;
                    req += "&idh=" + MD5(cApp.idhdd);
                }
                req += "&" + cApp.beta;
                req += "&idx=" + MD5(cApp.idhdd);

                // The second reply is checked against the error prefixes first, using ordinal
                // comparison, and only then is it required to end with END.
                retval = orly.GetUrl(req);
                cApp.Log.AddDebugLevel2(retval);
                if (!orly.LatestError.Equals(""))
                {
                    errorNo = 100;
                    return false;
                }

                if (retval.StartsWith("ERROR-IDH", StringComparison.Ordinal))
                {
                    errorNo = 6;
                    StringReader reader = new StringReader(retval);
                    int i = 1;
                    while (true)
                    {
                        s = reader.ReadLine();
                        if (s == null)
                        {
                            break;
                        }
                        switch (i)
                        {
                            case 2:
                                if (s.IndexOf("=") > -1)
                                {
                                    this.pocetZmenIDH = Function.StringToInt(s.Substring(3));
                                }
                                break;
                        }
                        i++;
                    }
                    reader.Close();
                    return false;
                }
                // Wrong credentials in the second step give errorNo 10 with no further parsing.
                if (retval.StartsWith("ERROR-AUTH", StringComparison.Ordinal))
                {
                    errorNo = 10;
                    return false;
                }
                if (retval.StartsWith("ERROR-LICENCE", StringComparison.Ordinal))
                {
                    this.licenceProdlouzeniLink = "";
                    errorNo = 22;
                    StringReader reader = new StringReader(retval);
                    int i = 1;
                    while (true)
                    {
                        s = reader.ReadLine();
                        if (s == null)
                        {
                            break;
                        }
                        switch (i)
                        {
                            case 2:
                                this.licenceProdlouzeniLink = s;
                                break;
                            case 3:
                                this.licenceProdlouzeniText = s;
                                break;
                        }
                        i++;
                    }
                    reader.Close();
                    return false;
                }
                // A body that does not end with END is treated as malformed data (errorNo 7)
                // before any field is parsed.
                if (!retval.EndsWith("END", StringComparison.Ordinal))
                {
                    errorNo = 7;
                    return false;
                }

                // Any exception thrown inside this parse is shown in a message box and turned into
                // errorNo 8. That includes int.Parse failures in tv records and out-of-range field
                // indexes.
                try
                {
                    StringReader reader = new StringReader(retval);
                    // i is the 1-based line position. It also advances on empty lines, so blank
                    // lines count toward positions 1 to 5.
                    int i = 1;
                    string preString = "";
                    while (true)
                    {
                        // The tag is reset on every line, so a line without an item separator
                        // falls into the empty-tag case and is ignored by the tag switch.
                        preString = "";
                        s = reader.ReadLine();
                        // The loop stops at the END line, before that line is split or parsed.
                        if (s == "END")
                        {
                            break;
                        }
                        // The tag is the text before the first item separator. It is only taken
                        // when the line contains at least one separator.
                        polizka = s.Split(oddelovac_polozka);
                        if (polizka.Length > 1)
                        {
                            preString = polizka[0];
                        }
                        if (s == null)
                        {
                            break;
                        }
                        else if (s != "")
                        {
                            // Fixed positions: 1 is the 32-character key, 2 the required version,
                            // 3 the optional version, 4 the server time and 5 the expiry date.
                            // Later positions are handled only through their tag.
                            switch (i)
                            {
                                case 1:
                                    // A first line of any other length stops the parse with
                                    // errorNo 9 and returns false.
                                    if (s.Length == 32)
                                    {
                                        this.MD5code = s;
                                        cApp.posledniKlic = s;
                                    }
                                    else
                                    {
                                        errorNo = 9;
                                        return false;
                                    }
                                    break;
                                case 2:
                                    try
                                    {
                                        // If the line has no '#', IndexOf returns -1 and
                                        // Substring(0, -1) throws. The catch then clears both
                                        // fields instead of failing the whole authorization.
                                        verzeNutna = s.Substring(0, s.IndexOf("#"));
                                        verzeNutnaVelikost = s.Substring(s.IndexOf("#") + 1);
                                        // A newer required version cannot be skipped: the user is
                                        // told, the updater executable is started, the program is
                                        // ended and false is returned.
                                        if (ExistujeNovejsiVerze(verzeNutna))
                                        {
                                            MessageBox.Show(cApp.Lang.GetText("existuje_update_nutny"), "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            System.Diagnostics.Process.Start("365updateNET.exe");
                                            cApp.KonecProgramu();
                                            return false;
                                        }
                                    }
                                    catch
                                    {
                                        verzeNutna = "";
                                        verzeNutnaVelikost = "";
                                    }
                                    break;
                                case 3:
                                    try
                                    {
                                        // An optional update is offered only once per version.
                                        // Answering No stores that version as verze_volna in the
                                        // config, and the next call with the same version shows no
                                        // dialog.
                                        verzeVolna = s.Substring(0, s.IndexOf("#"));
                                        verzeVolnaVelikost = s.Substring(s.IndexOf("#") + 1);
                                        if (ExistujeNovejsiVerze(verzeVolna))
                                        {
                                            if (cApp.Data.ConfigGet("verze_volna", "") != verzeVolna)
                                            {
                                                DialogResult result = MessageBox.Show(cApp.Lang.GetText("existuje_update_volna"), "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                                if (result == DialogResult.Yes)
                                                {
                                                    System.Diagnostics.Process.Start("365updateNET.exe");
                                                    cApp.KonecProgramu();
                                                    return false;
                                                }
                                                else
                                                {
                                                    cApp.Data.ConfigSet("verze_volna", verzeVolna);
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        verzeVolna = "";
                                        verzeVolnaVelikost = "";
                                    }
                                    break;
                                case 4:
                                    casServeru = Function.ConvertStrToDateTime(s);
                                    break;
                                case 5:
                                    datumExpirace = Function.ConvertStrToDateTime(s);
                                    break;
                                default:
                                    break;

                            }
                            // The tag switch runs for every non-empty line, after the positional
                            // switch, so a tagged line at positions 1 to 5 is handled by both.
                            switch (preString)
                            {
                                case "":
                                    break;
                                case "loga":
                                    try
                                    {
                                        // A bad logo version number is logged under its own label
                                        // and does not stop the parse.
                                        verzeLoga = int.Parse(polizka[1]);
                                    }
                                    catch (Exception exo)
                                    {
                                        cApp.ErrLog.AddLog(new ErrorHandler(exo).GetErrorText(), "AUTORIZACE-CHYBA LOGA");
                                    }
                                    break;
                                case "tv":
                                    // The whole line is split by the row separator into records.
                                    // Only records with exactly five fields are kept: field 1 is
                                    // the id, 2 the name and 3 the logo.
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        string[] polizka2 = s.Split(oddelovac_polozka);
                                        if (polizka2.Length == 5)
                                        {
                                            StanicePolozkaAutorizace tmp = new StanicePolozkaAutorizace();
                                            tmp.id = int.Parse(polizka2[1]);
                                            tmp.typ = "TV";
                                            tmp.nazev = polizka2[2].ToString();
                                            tmp.logo = polizka2[3].ToString();
                                            this.staniceTV.Add(tmp);
                                        }
                                    }
                                    break;
                                case "radio":
                                    break;
                                case "kino":
                                    // Empty records are skipped. Nine-field records fill fields 1
                                    // to 7 into the item; unlike "divadlo", field 0 is not
                                    // checked.
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        if (s.Length > 0)
                                        {
                                            string[] polizka2 = s.Split(oddelovac_polozka_char);
                                            if (polizka2.Length == 9)
                                            {
                                                KulturaPolozkaAutorizace tmp = new KulturaPolozkaAutorizace();
                                                tmp.id = polizka2[1].ToString();
                                                tmp.nazev = polizka2[2].ToString();
                                                tmp.adresa = polizka2[3].ToString();
                                                tmp.obec = polizka2[4].ToString();
                                                tmp.psc = polizka2[5].ToString();
                                                tmp.okres = polizka2[6].ToString();
                                                tmp.telefon = polizka2[7].ToString();
                                                staniceKina.Add(tmp);
                                            }
                                        }
                                    }
                                    break;
                                case "reklama":
                                    // Five-field records give field 1 as the link and fields 2 and
                                    // 3 as width and height through Function.StringToInt.
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        string[] polizka2 = s.Split(oddelovac_polozka_char);
                                        if (polizka2.Length == 5)
                                        {
                                            ReklamaPolozkaAutorizace tmp = new ReklamaPolozkaAutorizace();
                                            tmp.urlLink = polizka2[1].ToString();
                                            tmp.sirka = Function.StringToInt(polizka2[2].ToString());
                                            tmp.vyska = Function.StringToInt(polizka2[3].ToString());
                                            this.reklama.Add(tmp);
                                        }
                                    }
                                    break;
                                case "pocasi":
                                    // Field 1 is the region, followed by triples of date, type and
                                    // temperature starting at field 2. An incomplete last triple
                                    // is dropped: 8 fields give two days (2–4, 5–7), and 7 fields
                                    // give only one.
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        string[] polizka2 = s.Split(oddelovac_polozka_char);
                                        if (polizka2.Length > 2)
                                        {
                                            PocasiPozkaAutorizace pocPol = new PocasiPozkaAutorizace();
                                            pocPol.kraj = polizka2[1].ToString();
                                            for (int p = 2; p < polizka2.Length; p += 3)
                                            {
                                                if (p + 2 < polizka2.Length)
                                                {
                                                    PocasiDnyPolozkaAutorizace pocDnyPol = new PocasiDnyPolozkaAutorizace();
                                                    pocDnyPol.datum = Function.ConvertStrToDateTime(polizka2[p]);
                                                    pocDnyPol.typ = polizka2[p + 1];
                                                    pocDnyPol.teplota = polizka2[p + 2].ToString();
                                                    pocPol.pocasiDny.Add(pocDnyPol);
                                                }
                                            }
                                            this.pocasi.Add(pocPol);
                                        }
                                    }
                                    break;
                                case "licence":
                                    // Fields are read as 1 name, 2 expiry, 3 link and 4 text, but
                                    // the check only requires more than two fields and a first
                                    // field equal to "licence".
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        if (s.Length > 0)
                                        {
                                            string[] polizka2 = s.Split(oddelovac_polozka_char);
                                            if (polizka2.Length > 2 && polizka2[0] == "licence")
                                            {
                                                Licence tmp = new Licence();
                                                tmp.Nazev = polizka2[1].ToString();
                                                tmp.PlatnostDo = Function.ConvertStrToDateTime(polizka2[2].ToString());
                                                tmp.LicenceText = polizka2[4].ToString();
                                                tmp.LicenceLink = polizka2[3].ToString();
                                                this.licence.Add(tmp);
                                            }
                                        }
                                    }
                                    break;

                                case "reklama_text":
                                    // This line is split directly by the item separator, with no
                                    // row split. Field 1 is the link and field 2 the text; if
                                    // either is missing, the error is logged and the values
                                    // already set stay.
                                    polizka = s.Split(oddelovac_polozka_char);
                                    try
                                    {
                                        this.reklamaText.link = polizka[1];
                                        this.reklamaText.text = polizka[2];
                                    }
                                    catch (Exception exo)
                                    {
                                        cApp.ErrLog.AddLog(new ErrorHandler(exo).GetErrorText("Chyba při načteni reklamy autorizace"));
                                    }

                                    break;
                                case "divadlo":
                                    // Same nine-field layout as "kino", but only records whose
                                    // first field is "divadlo" are added.
                                    polizka = s.Split(oddelovac_radek_char);
                                    for (int o = 0; o < polizka.Length; o++)
                                    {
                                        s = polizka[o];
                                        if (s.Length > 0)
                                        {
                                            string[] polizka2 = s.Split(oddelovac_polozka_char);
                                            if (polizka2.Length == 9 && polizka2[0] == "divadlo")
                                            {
                                                KulturaPolozkaAutorizace tmp = new KulturaPolozkaAutorizace();
                                                tmp.id = polizka2[1].ToString();
                                                tmp.nazev = polizka2[2].ToString();
                                                tmp.adresa = polizka2[3].ToString();
                                                tmp.obec = polizka2[4].ToString();
                                                tmp.psc = polizka2[5].ToString();
                                                tmp.okres = polizka2[6].ToString();
                                                tmp.telefon = polizka2[7].ToString();
                                                this.staniceDivadla.Add(tmp);
                                            }
                                        }
                                    }
                                    break;
                            }

                        }
                        // Incremented outside the non-empty branch, which is why blank lines shift
                        // the fixed positions.
                        i++;
                    }
                    // Obcerstvime texty reklama
                    cApp.Data.ConfigSet("reklama_text", this.reklamaText.text);
                    cApp.Data.ConfigSet("reklama_link", this.reklamaText.link);
                    // These config writes run only when the loop reached END without an early
                    // return or exception. They store the advert text and link from reklamaText
                    // and the server time in cApp.CurrentCulture format.
                    cApp.Data.ConfigSet("last_auth", casServeru.ToString(cApp.CurrentCulture));
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                    errorNo = 8;
                    return false;
                }


                // The only path that returns true.
                autorizaceKomplet = true;
                return true;
            }
            else
            {
                // If the first reply is not a challenge, ERROR-AUTH gives errorNo 10 and leaves
                // autorizaceKomplet unchanged. Any other text gives errorNo 5 and sets
                // autorizaceKomplet.
                if (url.Equals("ERROR-AUTH"))
                {

                    errorNo = 10;
                    return false;
                }

                errorNo = 5;
                autorizaceKomplet = true;
                return false;
            }
        }

        /// <summary>
        /// Returns the MD5 hash as 32 lowercase hex characters, matching the length checks in
        /// GetAutorizace. Bytes below 16 get a leading zero, so byte 10 becomes "0a". Null input
        /// returns "". The text is encoded with Encoding.Default, the system's code page, so
        /// non-ASCII characters can hash differently on differently configured machines. Errors are
        /// logged and give "".
        /// </summary>
        public static string MD5(string password)
        {
            if (password == null)
                return "";
            try
            {
                byte[] textBytes = System.Text.Encoding.Default.GetBytes(password);
                System.Security.Cryptography.MD5CryptoServiceProvider cryptHandler;
                cryptHandler = new System.Security.Cryptography.MD5CryptoServiceProvider();

                byte[] hash = cryptHandler.ComputeHash(textBytes);
                string ret = "";
                foreach (byte a in hash)
                {
                    if (a < 16)
                        ret += "0" + a.ToString("x");
                    else
                        ret += a.ToString("x");
                }
                return ret;
            }
            catch (Exception a)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(a).GetErrorText());
                return "";
            }
        }

        /// <summary>
        /// Compares the server version with cApp.ApplicationVersion as three numeric parts, major
        /// first. It returns true only when the server version is greater; equal versions give
        /// false. Example: "2.10.0" against current "2.9.5" has equal majors and 9 &lt; 10, so
        /// true. A server string without exactly three parts returns true.
        /// </summary>
        private bool ExistujeNovejsiVerze(string verze)
        {
            string[] novaVerze = verze.Split(char.Parse("."));
            string[] stavajiciVerze = cApp.ApplicationVersion.Split(char.Parse("."));
            if (novaVerze.Length == 3)
            {
                int stavHlavni = Function.StringToInt(stavajiciVerze[0]);
                int stavZasadni = Function.StringToInt(stavajiciVerze[1]);
                int stavNepodstatna = Function.StringToInt(stavajiciVerze[2]);

                int novaHlavni = Function.StringToInt(novaVerze[0]);
                int novaZasadni = Function.StringToInt(novaVerze[1]);
                int novaNepodstatna = Function.StringToInt(novaVerze[2]);
                if (stavHlavni > novaHlavni)
                {
                    return false;
                }
                else if (stavHlavni < novaHlavni)
                {
                    return true;
                }
                else
                {
                    if (stavZasadni > novaZasadni)
                    {
                        return false;
                    }
                    else if (stavZasadni < novaZasadni)
                    {
                        return true;
                    }
                    else
                    {
                        if (stavNepodstatna >= novaNepodstatna)
                        {
                            return false;
                        }
                        else { return true; }
                    }
                }

            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// One TV station record from the "tv" line. The parser sets typ to "TV"; the three-argument
    /// constructor leaves typ null.
    /// </summary>
    public class StanicePolozkaAutorizace
    {
        public int id;
        public string logo;
        public string nazev;
        public string typ;

        public StanicePolozkaAutorizace(int id_in, string logo_in, string nazev_in)
        {
            this.id = id_in;
            this.logo = logo_in;
            this.nazev = nazev_in;
        }

        public StanicePolozkaAutorizace()
        {
        }
    }

    /// <summary>
    /// One cinema or theatre record. The parser fills all seven fields, but the six-argument
    /// constructor does not set telefon.
    /// </summary>
    public class KulturaPolozkaAutorizace
    {
        public string id;
        public string nazev;
        public string adresa;
        public string obec;
        public string psc;
        public string okres;
        public string telefon;

        public KulturaPolozkaAutorizace()
        {
        }

        public KulturaPolozkaAutorizace(string id_in, string nazev_in, string adresa_in, string obec_in, string psc_in, string okres_in)
        {
            this.id = id_in;
            this.nazev = nazev_in;
            this.adresa = adresa_in;
            this.obec = obec_in;
            this.psc = psc_in;
            this.okres = okres_in;
        }
    }

    /// <summary>
    /// Adds nothing to its base class. The parser creates KulturaPolozkaAutorizace directly for
    /// cinemas.
    /// </summary>
    public class KinoPolozkaAutorizace : KulturaPolozkaAutorizace
    {
        public KinoPolozkaAutorizace()
        {
        }
    }

    /// <summary>
    /// Adds nothing to its base class. Theatres are parsed into KulturaPolozkaAutorizace too.
    /// </summary>
    public class DivadloPolozkaAutorizace : KulturaPolozkaAutorizace
    {
        public DivadloPolozkaAutorizace()
        {
        }
    }

    /// <summary>
    /// One advert record; sirka and vyska come from Function.StringToInt.
    /// </summary>
    public class ReklamaPolozkaAutorizace
    {
        public string urlLink;
        public int sirka;
        public int vyska;

        public ReklamaPolozkaAutorizace()
        {
        }

        public ReklamaPolozkaAutorizace(string url, int sirka, int vyska)
        {
            this.urlLink = url;
            this.sirka = sirka;
            this.vyska = vyska;
        }
    }

    /// <summary>
    /// Weather for one region, with one PocasiDnyPolozkaAutorizace per complete date, type and
    /// temperature triple.
    /// </summary>
    public class PocasiPozkaAutorizace
    {
        public string kraj;
        public ArrayList pocasiDny = new ArrayList();

        public PocasiPozkaAutorizace()
        {
        }
    }

    /// <summary>
    /// One day of weather. teplotaNoc keeps its empty default because the parser fills only datum,
    /// typ and teplota.
    /// </summary>
    public class PocasiDnyPolozkaAutorizace
    {
        public DateTime datum;
        public string typ = "";
        public string teplota = "";
        public string teplotaNoc = "";

        public PocasiDnyPolozkaAutorizace()
        {
        }
    }

    /// <summary>
    /// The advert text and link from the "reklama_text" line, which GetAutorizace also stores in
    /// the config.
    /// </summary>
    public class ReklamaText
    {
        public string text = "";
        public string link = "";

        public ReklamaText()
        {
        }
    }

    /// <summary>
    /// One licence from a "licence" record. Its two flags are computed from PlatnostDo and the
    /// current local time each time they are read.
    /// </summary>
    public class Licence
    {
        private string nazev;
        /// <summary>
        /// Stays DateTime.MinValue until set, and then both flags below return true.
        /// </summary>
        private DateTime platnostDo = DateTime.MinValue;
        private string licenceText;
        private string licenceLink;

        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        public DateTime PlatnostDo
        {
            get { return platnostDo; }
            set { platnostDo = value; }
        }

        /// <summary>
        /// Returns true when platnostDo lies before the current local time.
        /// </summary>
        public bool JePlatna
        {
            get { return (platnostDo < DateTime.Now); }
        }

        public bool DisplayWarning
        {
            // Returns true only when platnostDo is more than five days in the past. Example: an
            // expiry six days ago gives true, three days ago gives false.
            get { return (platnostDo < DateTime.Now.AddDays(-5)); }
        }

        public string LicenceText
        {
            get { return licenceText; }
            set { licenceText = value; }
        }

        public string LicenceLink
        {
            get { return licenceLink; }
            set { licenceLink = value; }
        }
    }
    #endregion

}
