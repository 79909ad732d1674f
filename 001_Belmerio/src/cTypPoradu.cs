namespace Belmerio
{
    public class cTypPoradu
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id;
        /// <summary>
        /// zkracena forma slouziciho ke tride a poznani epg, napr: au (autorsky)
        /// </summary>
        public string typ;
        /// <summary>
        /// KOD (osobni) - kod typu, napr: Autorsky
        /// </summary>
        public string kod;
        /// <summary>
        /// Popsani cs
        /// </summary>
        public string text_cs;
        /// <summary>
        /// Popsani sk
        /// </summary>
        public string text_sk;
        /// <summary>
        /// Ikona stary typ
        /// </summary>
        public string img;
    }

}
