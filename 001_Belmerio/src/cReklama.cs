/*
 * Constructing cReklama passes the given item list straight to a private processing step; nothing
 * is kept on the instance.
 */
using System.Collections;
using System.Web;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Zajištuje provoz reklamy !
    /// </summary>
    public class cReklama
    {
        public cReklama(ArrayList SeznamPolozekReklamy)
        {
            ZpracujReklamu(SeznamPolozekReklamy);
        }

        private void ZpracujReklamu(ArrayList SeznamPolozekReklamy)
        {
        }
    }
}
