/*
 * Holds one record as public fields, with the postal code exposed through PSC. When the stored
 * value has exactly five characters, PSC formats it as three characters, a space and two, e.g.
 * "11000" reads as "110 00"; other lengths are returned unchanged.
 */
using System.Data.SqlServerCe;

namespace Belmerio
{
    public enum TypKultury
    {
        kina=0,
        divadla=1
    }

    public class cKulturniZarizeni
    {
        public TypKultury Typ;
        public bool Display;
        public int Order;
        public int PocetZaznamu;
        public string PSC
        {
            get
            {
                if (psc.Length == 5)
                    return psc.Substring(0, 3) + " " + psc.Substring(3);

                return psc;
            }
            set
            {
                psc = value;
            } 
        }
        public string WebID="";
        public string Nazev="";
        public string Adresa="";
        public string Obec="";
        private string psc="";
        public string Okres="";
        public string Telefon = "";
    }
}
