using System;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    /// <summary>
    /// Skeleton, completed by the settings issue.
    /// </summary>
    public class cStaniceListItem : UserControl
    {
        public event EventHandler MovePrev;
        public event EventHandler MoveNext;
        private cStaniceTV stanice;

        public cStaniceListItem(cStaniceTV st)
        {
            Load(st);
        }

        public void Load(cStaniceTV st)
        {
            stanice = st;
        }

        public cStaniceTV Stanice
        {
            get { return stanice; }
        }
    }
}
