/*
 * Builds HTML table-cell fragments for one TV station: a cell whose class comes from the station's
 * Suda value and whose id comes from its WebID. The cell holds an optional header with name,
 * channel and logo, then a content div wrapping program markup the caller has already rendered.
 * The shorter GetStaniceTemplate overloads fill in writeChanel as true and writeHeader as false,
 * while GetStaniceHeaderTemplate produces only the header cell.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Belmerio
{
    public class cHTMLRenderer
    {
        public cHTMLRenderer()
        {
        }

        public string GetStaniceHheader(cStaniceTV st)
        {
            return "";
        }

        public string GetStaniceTemplate(cStaniceTV st, string poradyInner,string idContent)
        {
            return GetStaniceTemplate(st, poradyInner, idContent, true);
        }
        public string GetStaniceTemplate(cStaniceTV st, string poradyInner, string idContent, bool writeChanel)
        {
            return GetStaniceTemplate(st, poradyInner, idContent, writeChanel, false);
        }


        public string GetStaniceTemplate(cStaniceTV st, string poradyInner, string idContent, bool writeChanel,bool writeHeader)
        {
            StringBuilder sb = new StringBuilder();

            // The class text is lowercased, so a Suda whose text is True gives class stanice_true.
            sb.Append("<td class='stanice_"+st.Suda.ToString().ToLower()+"' id='stanice"+st.WebID+"'>");

            // With the default writeHeader of false, the header is written only when
            // cApp.IEVersion is below 7.
            if (cApp.IEVersion < 7 || writeHeader)
            {
                sb.Append("<div class='header'>");
                sb.Append("<span>" + st.Nazev + "</span>");
                if (writeChanel)
                {
                    sb.Append("<span class='chanel'><i>" + st.Chanel + "</i></span>");
                }
                
                // The logo path joins the data folder, the loga_tv subfolder with a backslash, and
                // the station's Logo file name.
                sb.Append("<img src='" + cApp.PathDataFolder + "loga_tv\\" + st.Logo + "' class='logo' />");
                sb.Append("</div>");//header
            }

            sb.Append("<div class='content' id='"+idContent+"'>");

            sb.Append(poradyInner);

            sb.Append("</div></td>");

            return sb.ToString();
        }

        public string GetStaniceHeaderTemplate(cStaniceTV st,bool writeChanel)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<td class='stanice_" + st.Suda.ToString().ToLower() + "' id='stanice" + st.WebID + "'>");

                sb.Append("<div class='header'>");
                sb.Append("<span>" + st.Nazev + "</span>");
                if (writeChanel)
                {
                    sb.Append("<span class='chanel'><i>" + st.Chanel + "</i></span>");
                }

                sb.Append("<img src='" + cApp.PathDataFolder + "loga_tv\\" + st.Logo + "' class='logo' />");
            
            // Closes the header div and the cell; unlike GetStaniceTemplate, no content div is
            // written.
            sb.Append("</div></td>");//header

            return sb.ToString();
        }
    }
}
