/*
 * Windows Forms Button subclass; its constructor adds no behavior.
 */
using System.Windows.Forms;

namespace Belmerio.Controls
{
    public class cButton : Button
    {
        public cButton()
        {

        }
    }
}
