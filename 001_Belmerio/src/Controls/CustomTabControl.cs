using System.Windows.Forms;

namespace Belmerio.Controls
{
    /// <summary>
    /// The tab strip of the main window.
    /// </summary>
    public class CustomTabControl : TabControl
    {
    }
}
