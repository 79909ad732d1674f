using System;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    /// <summary>
    /// The browser control of the TV and cinema views, with a page zoom.
    /// </summary>
    public class cBrowser : WebBrowser
    {
        /// <summary>
        /// Zooms the shown page to the given percentage; without a loaded page it does nothing.
        /// </summary>
        public void Zoom(int percent)
        {
            try
            {
                if (Document != null && Document.Body != null)
                    Document.Body.Style = "zoom:" + percent + "%";
            }
            catch (Exception)
            { }
        }
    }
}
