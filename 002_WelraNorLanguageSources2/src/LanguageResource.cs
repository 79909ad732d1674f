/*
 * Loads a localization XML file whose root element must be "language", copying its root attributes
 * into read-only info properties and its "strings" entries into two parallel key and value arrays.
 * After a successful LoadFile, GetText looks up a code in the key array and returns the value at
 * the same index. Load failures return false and leave a message in LastError instead of throwing.
 * A static helper lists the XML file names in a folder, which can then be passed to LoadFile.
 */
using System;
using System.Xml.Schema;
using System.IO;

namespace WelraNor.LanguageSources2
{
    /// <summary>
    /// Třída pro načítání zdrojů rezource.
    /// </summary>
    public class LanguageResource
    {
        /// <summary>
        /// Vrátí posledni chybu.
        /// </summary>
        public string LastError
        {
            get
            {
                return lastError;
            }
        }
        /// <summary>
        /// Získá název jazyka.
        /// </summary>
        public string InfoLanguage
        {
            get
            {
                return info_language;
            }
        }
        /// <summary>
        /// Získá referenční kód jazyka.
        /// </summary>
        public string InfoLanguageCode
        {
            get
            {
                return info_languageCode;
            }
        }
        /// <summary>
        /// Získá autora lokalizace.
        /// </summary>
        public string InfoAuthor
        {
            get
            {
                return info_author;
            }
        }
        /// <summary>
        /// Získá verzi programu, do kterého je soubor vytvořen.
        /// </summary>
        public string InfoVersionProgram
        {
            get
            {
                return info_versionProgram;
            }
        }
        /// <summary>
        /// Získá verzi souboru.
        /// </summary>
        public string InfoVersionFile
        {
            get
            {
                return info_versionFile;
            }
        }
        /// <summary>
        /// Získá datum poslední aktualizace.
        /// </summary>
        public string InfoLastUpdate
        {
            get
            {
                return info_lastUpdate;
            }
        }

        string info_language = "";
        string info_languageCode = "";
        string info_author = "";
        string info_versionProgram = "";
        string info_versionFile = "";
        string info_lastUpdate = "";
        string lastError = "";

        /// <summary>
        /// Parallel arrays: stringsKey[n] and stringsValue[n] always form one pair, and slots past
        /// the last loaded entry stay null.
        /// </summary>
        string[] stringsKey = new string[100];
        string[] stringsValue = new string[100];

        bool jeValidni = false;

        /// <summary>
        /// Vytvoří novou instanci LanguageResource a načte definovaný soubor.
        /// </summary>
        public LanguageResource(string FileName)
        {
            // The result of LoadFile is discarded, so callers of this constructor must check
            // LastError to learn whether loading failed.
            LoadFile(FileName);
        }

        /// <summary>
        /// Vyvoří novou instanci LanguageResource.
        /// </summary>
        public LanguageResource()
        {
        }

       /// <summary>
        /// Vrátí přeložený text ze zadaného kódu.
       /// </summary>
        public string GetText(string code)
        {
            // IndexOf returns the first match, so with duplicate ids the earliest entry wins; an
            // unknown code returns the code itself, so untranslated text shows its key.
            int i = Array.IndexOf(stringsKey, code);
            if(i>-1)return stringsValue[i];
            return code;
        }

        /// <summary>
        /// Načte soubor do paměti.
        /// </summary>
        public bool LoadFile(string fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                    // With no resolver, the document cannot pull in external DTDs or entities
                    // while it is parsed.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(fileName);
                    System.Xml.XmlNode root = xmldoc.DocumentElement;
                    //Kontrola zakladnich tagu
                    if (!root.Name.Equals("language")) { lastError = "Nenalezen tag LANGUAGE"; return false; }

                    // Unknown attributes are ignored, and fields whose attribute is absent keep
                    // whatever an earlier load set.
                    System.Xml.XmlAttributeCollection coll = root.Attributes;
                    foreach (System.Xml.XmlAttribute atr in coll)
                    {
                        switch(atr.Name)
                        {
                          case "author":info_author = atr.Value;break;
                            case "versionProgram":info_versionProgram = atr.Value;break;
                            case "versionFile":info_versionFile = atr.Value;break;
                            case "date":info_lastUpdate = atr.Value;break;
                            case "lan":info_language = atr.Value;break;
                            case "lancode":info_languageCode = atr.Value;break;
                        }
                    }

                    int i = 0;
                    // Clearing and then resizing back to 100 drops every pair from a previous
                    // load, so a reload does not mix old and new strings.
                    Array.Clear(stringsKey, 0, stringsKey.Length);
                    Array.Clear(stringsValue, 0, stringsValue.Length);
                    Array.Resize(ref stringsKey, 100);
                    Array.Resize(ref stringsValue , 100);

                    int x = 0;
                    // Only direct children of the root named "strings" are read; several such
                    // sections are appended in order into the same arrays.
                    foreach (System.Xml.XmlNode ntype in root.ChildNodes)
                    {
                        if (ntype.Name.Equals("strings"))
                        {
                            // i counts every child node, including comments and whitespace, so
                            // root.ChildNodes[i] is the same node as ntype.
                            foreach (System.Xml.XmlNode na in root.ChildNodes[i])
                            {
                                // Capacity grows in steps of 100: when x reaches 100 in a 100-slot
                                // array, both arrays become 200 slots long before the write.
                                if (stringsKey.Length < x + 1) { Array.Resize(ref stringsKey, stringsKey.Length + 100); Array.Resize(ref stringsValue, stringsValue.Length + 100); }

                                // Text and comment nodes have no attribute collection and are
                                // skipped, as are elements with no child node.
                                if (na.Attributes != null)
                                {
                                    if (na.LastChild != null)
                                    {
                                        // An element without an "id" attribute makes this throw;
                                        // the catch below then stores the message and LoadFile
                                        // returns false, keeping the pairs read so far.
                                        stringsKey[x] = na.Attributes["id"].Value;
                                        // LastChild.Value is the text of the final child node,
                                        // such as the element's inner text.
                                        stringsValue[x] = na.LastChild.Value;
                                        x++;
                                    }

                                }
                            }

                            System.Xml.XmlAttributeCollection cols = ntype.Attributes;
                            // Each attribute of the strings section is written to the console as
                            // "name - value".
                            foreach (System.Xml.XmlAttribute atrs in cols) { Console.WriteLine("{0} - {1}", atrs.Name, atrs.Value); }
                        }
                        i++;
                    }

                }
                catch (Exception er)
                {

                    lastError = er.Message;
                    return false;
                }

            }
            else
            {
                lastError = "Soubor neexistuje!";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Matches the ValidationEventHandler signature: it stores the validation message as the
        /// last error and clears the validity flag.
        /// </summary>
        private void chybaValidace(object sender, ValidationEventArgs args)
        {
            lastError = args.Message;
            jeValidni = false;
        }

        /// <summary>
        /// Získá seznam jazykových souborů v daném adresáři
        /// </summary>
        public static string[] GetLanguageStrings(string PathDir)
        {
            DirectoryInfo di = new DirectoryInfo(PathDir);
            
            if (di.Exists)
            {
                // Only names are returned, not full paths, so the caller must join them with
                // PathDir before calling LoadFile.
                FileInfo[] fis = di.GetFiles("*.xml");

                string[] nez = new string[fis.Length];
                for (int i = 0; i < fis.Length; i++)
                {
                    nez[i] = fis[i].Name;

                }
                return nez;
            }
            else { return new string[0]; }


        }
    }
}
