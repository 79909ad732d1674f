using System;
using System.Drawing;
using System.IO;

namespace Belmerio
{
    /// <summary>
    /// The skin of the HTML views: page templates, styles and pictures read from the template
    /// folder "templates\&lt;name&gt;\" of the install folder, and the colours of the detail windows.
    /// </summary>
    public class cTemplate
    {
        public enum TemplateFileType { Now, hvezda, hvezdaOf, Plus }

        public string PathTemplate = "";
        public string ProgramTV = "";
        public string ProgramTVitem = "";
        public string ProgramTVMrizka = "";
        public string ProgramStyle = "";
        public string ProgramTVPrint = "";
        public string ProgramTVitemPrintSeznam = "";
        public string ProgramStylePrintSeznam = "";
        public string KinaBody = "";
        public string KinaPorad = "";
        public string KinaDetail = "";

        public Font DetailLinkFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
        public Color DetailLinkColor = Color.Navy;
        public Color DetailFormBackground = cApp.bgColor;
        public Color DetailFormForeColor = Color.Black;

        /// <summary>
        /// Loads the named template; an unknown name falls back to "Klasik".
        /// </summary>
        public static cTemplate LoadTemplate(string name)
        {
            cTemplate t = new cTemplate();
            t.PathTemplate = cApp.PathApp + "templates\\" + name + "\\";
            if (!Directory.Exists(t.PathTemplate))
                t.PathTemplate = cApp.PathApp + "templates\\Klasik\\";

            t.ProgramTV = t.Read("ProgramTV.htm");
            t.ProgramTVitem = t.Read("ProgramTVitem.htm");
            t.ProgramTVMrizka = t.Read("ProgramTVMrizka.htm");
            t.ProgramStyle = t.Read("ProgramStyle.css");
            t.ProgramTVPrint = t.Read("ProgramTVPrint.htm");
            t.ProgramTVitemPrintSeznam = t.Read("ProgramTVitemPrintSeznam.htm");
            t.ProgramStylePrintSeznam = t.Read("ProgramStylePrintSeznam.css");
            t.KinaBody = t.Read("KinaBody.htm");
            t.KinaPorad = t.Read("KinaPorad.htm");
            t.KinaDetail = t.Read("KinaDetail.htm");
            return t;
        }

        private string Read(string file)
        {
            try
            {
                return File.ReadAllText(PathTemplate + file);
            }
            catch (IOException ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Šablona " + file + ": "));
                return "";
            }
        }

        public string GetPathFile(TemplateFileType typ)
        {
            switch (typ)
            {
                case TemplateFileType.Now:
                    return PathTemplate + "img\\now.gif";
                case TemplateFileType.hvezda:
                    return PathTemplate + "img\\hvezda.gif";
                case TemplateFileType.hvezdaOf:
                    return PathTemplate + "img\\hvezda_of.gif";
                default:
                    return PathTemplate + "img\\plus.gif";
            }
        }

        /// <summary>
        /// Folder of the weather pictures "&lt;code&gt;.gif", with the system's separator, because
        /// Image.FromFile hands the path to native code.
        /// </summary>
        public string GetPathPocasi()
        {
            return cApp.PathPicturesPocasi.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Picture of a programme type, "" when the template has none.
        /// </summary>
        public string GetPathTyp(string typ)
        {
            string path = PathTemplate + "img\\typy\\" + typ.ToLower() + ".gif";
            return File.Exists(path) ? path : "";
        }

        /// <summary>
        /// Picture of a broadcast flag letter (p = premiere).
        /// </summary>
        public string GetPathSTDZ(string pismeno)
        {
            return PathTemplate + "img\\stdz\\" + pismeno.ToLower() + ".gif";
        }
    }
}
