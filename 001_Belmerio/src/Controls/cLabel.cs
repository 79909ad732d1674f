/*
 * A WinForms Label subclass that adds nothing; construction defers entirely to Label.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    public class cLabel : Label
    {
        public cLabel() : base()
        {
        }
    }
}
