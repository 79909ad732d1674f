/*
 * Builds an XMLTV document from the local program database: a tv root with fixed generator and
 * source attributes, one channel element per station in cApp.StaniceTV, and one programme element
 * per broadcast that ends within the next 48 hours on those stations. Channel ids and each
 * programme's channel attribute share one prefix followed by the station Id, so programmes link to
 * their channels. If loading or building throws, the error is logged and the document is returned
 * with whatever had been appended so far.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Belmerio.plugin
{
    public class XMLTV
    {
        public XmlDocument GetXmlDocument()
        {
            XmlDocument doc = new XmlDocument();

            XmlAttribute attr = null;
                           
            
            XmlElement tv = doc.CreateElement("tv");
            attr = doc.CreateAttribute("generator-info-name");
            attr.Value = "tvguide www.tvguide.example ver 1.0";
            tv.Attributes.Append(attr);
            attr = doc.CreateAttribute("source-info-url");
            attr.Value = "http://tvguide.example/";
            tv.Attributes.Append(attr);
            attr = doc.CreateAttribute("source-info-name");
            attr.Value = "tvguide.example - TVProgram";
            tv.Attributes.Append(attr);
            attr = doc.CreateAttribute("generator-info-url");
            attr.Value = "http://tvguide.example/";
            tv.Attributes.Append(attr);
            doc.AppendChild(tv);
            try
            {
                string sel = "";
                
                foreach(cStaniceTV st in cApp.StaniceTV )
                {
                    // Each name gets a leading comma and doubled single quotes, so Nova and Kid's
                    // build ,'Nova','Kid''s'; the leading comma is cut below.
                    sel += ",'" + (st.Nazev ?? "").Replace("'", "''") + "'";
                }
                // With no stations the IN filter is left out, so programmes of every station in
                // the time window are read.
                if (sel.Length > 0)
                {
                    sel = sel.Substring(1);
                    sel = "P.tv IN (" + sel + ")";
                }
                                
                string select = "SELECT P.datum as datum, P.WebID as WebID,P.tv as tv,P.casOd as casOd,P.casDo as casDo,  P.nazev as nazev, P.info1 as info1, P.info2 as info2, P.stdz as stdz,P.obr1 as obr1,P.obr2 as obr2,P.link as link, P.hodnoceni as hodnoceni,P.typ as typ, P.showview as showview,P.skutecny_od as skutecny_od,P.skutecny_do as skutecny_do  FROM ProgramTV as P  WHERE ( p.skutecny_do >= getdate() and p.skutecny_do <= dateadd(hour,48,getdate()) )" + (sel.Length > 0 ? " AND " + sel : "");
                // The database window is checked again against the local clock, dropping anything
                // whose SkutecnyDo is not after DateTime.Now.
                List<cPolozkaPoradTV> porady = cApp.Data.LoadTVStaniceFromDatabase(select).FindAll(delegate(cPolozkaPoradTV p) { return p.SkutecnyDo > DateTime.Now; });
                
                foreach (cStaniceTV st in cApp.StaniceTV)
                {
                    // Channels are written for every configured station, even one with no
                    // programme in the window.
                    XmlElement xcnl = doc.CreateElement("channel");
                    attr = doc.CreateAttribute("id");
                    attr.Value = "tv.tvguide.example."+st.Id;
                    xcnl.Attributes.Append(attr);
                    XmlElement xcnldn = doc.CreateElement("display-name");
                    xcnldn.InnerText = st.Nazev;
                    attr = doc.CreateAttribute("lang");
                    attr.Value = "cs";
                    xcnldn.Attributes.Append(attr);
                    xcnl.AppendChild(xcnldn);
                    xcnldn = doc.CreateElement("icon");
                    xcnldn.InnerText = cApp.TVLOGO_DOWN_ADRESS + st.Logo;
                    xcnl.AppendChild(xcnldn);
                    tv.AppendChild(xcnl);
                }
                
                foreach (cPolozkaPoradTV porad in porady)
                {
                   
                    XmlElement xPorad = doc.CreateElement("programme");
                    attr = doc.CreateAttribute("start");
                       
                    // Start and stop are 14 digits from year to second, taken from the DateTime
                    // values with no time-zone offset.
                    attr.Value =  porad.SkutecnyOd.ToString("yyyyMMddHHmmss");
                    xPorad.Attributes.Append(attr);

                    attr = doc.CreateAttribute("stop");
                    attr.Value = XmlConvert.ToString(porad.SkutecnyDo, XmlDateTimeSerializationMode.Local);
                    attr.Value = porad.SkutecnyDo.ToString("yyyyMMddHHmmss");
                    xPorad.Attributes.Append(attr);
                    
                    attr = doc.CreateAttribute("channel");
                    attr.Value = "tv.tvguide.example."+porad.StaniceTV.Id;
                    xPorad.Attributes.Append(attr);

                    XmlElement xpt = doc.CreateElement("title");
                    xpt.InnerText = porad.Nazev;
                    AddLangCsAttr(xpt, doc);
                    xPorad.AppendChild(xpt);

                    xpt = doc.CreateElement("desc");
                    xpt.InnerText = porad.Info1;
                    AddLangCsAttr(xpt, doc);
                    xPorad.AppendChild(xpt);

                    xpt = doc.CreateElement("date");
                    // The date element holds only the day of the program's Datum, as yyyyMMdd.
                    xpt.InnerText = porad.Datum.ToString("yyyyMMdd");
                    AddLangCsAttr(xpt, doc);
                    xPorad.AppendChild(xpt);

                    tv.AppendChild(xPorad);
                }
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Error generate XMLTV"));
                return doc;

            }
                                               

            return doc;
        }

        /// <summary>
        /// Marks a node's text as Czech with lang set to cs, as the display-name element does for
        /// channels.
        /// </summary>
        private void AddLangCsAttr(XmlNode node,XmlDocument doc)
        {
            XmlAttribute attr = doc.CreateAttribute("lang");
            attr.Value = "cs";
            node.Attributes.Append(attr);
        }
    }
}
