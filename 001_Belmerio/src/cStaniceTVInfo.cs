/*
 * Holds a TV station's settings. A derived class adds the station's list of programme items, and a
 * further subclass ties a copy of the station to one date.
 */
using System;
using System.Collections.Generic;

namespace Belmerio
{
    public class cStaniceTVInfo
    {
        public int Id;
        public int WebID;
        public string Nazev;
        public string Logo;
        public bool Display = true;
        public bool Enabled = true;
        public string Chanel = "";
        public int Order;
    }

    public class cStaniceTV : cStaniceTVInfo
    {
        public bool Generated = true;
        public bool Suda;
        public List<cPolozkaPoradTV> SeznamPoradu = new List<cPolozkaPoradTV>();
        public int Page;

        /// <summary>
        /// Copies only the base settings and the date. WebID, Suda, Page, Generated and
        /// SeznamPoradu keep their defaults, so the copy starts with an empty programme list.
        /// </summary>
        public cStanicePouze CreateStaniceTVPouze(DateTime date)
        {
            return new cStanicePouze { Datum = date, Nazev = this.Nazev, Display = this.Display, Enabled = this.Enabled, Chanel = this.Chanel, Id = this.Id, Logo = this.Logo, Order = this.Order };
        }
    }

    public class cStanicePouze : cStaniceTV
    {
        DateTime datum;

        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }
    }
}
