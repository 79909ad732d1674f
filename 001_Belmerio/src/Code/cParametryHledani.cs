namespace Belmerio.Code
{
    public class cParametryHledani
    {
        /// <summary>
        /// Hledani v polozce nazev
        /// </summary>
        public bool HledejNazev = true;
        /// <summary>
        /// Hledani v polozce info1
        /// </summary>
        public bool HledejInfo1;
        /// <summary>
        /// Hledani v polozce info2
        /// </summary>
        public bool HledejInfo2;
        /// <summary>
        /// Typ porada.id
        /// </summary>
        public int Typ;
        /// <summary>
        /// hodina do
        /// </summary>
        public int CasDo;
        /// <summary>
        /// hodina od
        /// </summary>
        public int CasOd;
        /// <summary>
        /// Text hledani
        /// </summary>
        public string Text = "";
    }
}
