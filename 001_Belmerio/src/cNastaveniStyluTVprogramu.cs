/*
 * Builds the program's stylesheet from a template: the whole template file is read into memory,
 * every bracketed placeholder is replaced with a configured value, and the result is written to
 * the output path. Any old output file is deleted first, and a failed delete is logged but does
 * not stop generation.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Belmerio
{
    public class cNastaveniStyluTVprogramu
    {
        public void GenerujSoubor()
        {
            StringBuilder sb = new StringBuilder();
            StreamReader sr = new StreamReader(cApp.PathCSSfilenameDef);
            sb.Append(sr.ReadToEnd());
            sr.Close();

            // A failed delete is only logged, and the StreamWriter below opens with append set to
            // false, so the file is still overwritten if it can be opened.
            if (File.Exists(cApp.PathCSSfilename))
            {
                try { File.Delete(cApp.PathCSSfilename); }
                catch (Exception ex) { cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText()); }
            }

            // StringBuilder.Replace swaps every occurrence of the token, and ConfigGet is given
            // the config key plus a literal second argument.
            sb.Replace("[css_body_background-color]", cApp.Data.ConfigGet("css_body_background-color", "#81BDEF"));

            sb.Replace("[nadpis_color]", cApp.Data.ConfigGet("css_nadpis_color", "Black"));
            // Sizes go in as bare numbers such as "12", so any CSS unit has to come from the
            // template text around the token.
            sb.Replace("[nadpis_size]", cApp.Data.ConfigGet("css_nadpis_size", "12"));
            sb.Replace("[popis_size]", cApp.Data.ConfigGet("css_popis_size", "12"));
            sb.Replace("[popis_color]", cApp.Data.ConfigGet("css_popis_color", "#000000"));

            // The closing bracket keeps "[color_zona0]" from matching inside "[color_zona0_suda]",
            // so the order of each pair does not matter.
            sb.Replace("[color_zona0]", cApp.Data.ConfigGet("css_color_zona0", "#59D7FF"));
            sb.Replace("[color_zona0_suda]", cApp.Data.ConfigGet("css_color_zona0_suda", "#59D7FF"));
            sb.Replace("[color_zona1]", cApp.Data.ConfigGet("css_color_zona1", "#59D7FF"));
            sb.Replace("[color_zona1_suda]", cApp.Data.ConfigGet("css_color_zona1_suda", "#59D7FF"));
            sb.Replace("[color_zona2]", cApp.Data.ConfigGet("css_color_zona2", "#59D7FF"));
            sb.Replace("[color_zona2_suda]", cApp.Data.ConfigGet("css_color_zona2_suda", "#59D7FF"));
            sb.Replace("[color_zona3]", cApp.Data.ConfigGet("css_color_zona3", "#59D7FF"));
            sb.Replace("[color_zona3_suda]", cApp.Data.ConfigGet("css_color_zona3_suda", "#59D7FF"));
            sb.Replace("[color_zona4]", cApp.Data.ConfigGet("css_color_zona4", "#59D7FF"));
            sb.Replace("[color_zona4_suda]", cApp.Data.ConfigGet("css_color_zona4_suda", "#59D7FF"));

            sb.Replace("[sirka_hodiny]", cApp.Data.ConfigGet("css_sirka_hodiny", "35"));

            // Encoding.UTF8 makes StreamWriter write a byte order mark before the CSS text.
            StreamWriter sw = new StreamWriter(cApp.PathCSSfilename, false, Encoding.UTF8);
            sw.Write(sb.ToString());
            sw.Close();
        }
    }
}
