/*
 * A text box that highlights itself while focused. On gaining focus it saves its current
 * background colour and switches to a light blue; on leaving it restores the saved colour. The
 * handlers are attached in InitLayout, and the key-down and text-change handlers are empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Belmerio.Controls
{
    public class cTextBox : System.Windows.Forms.TextBox
    {
        private Color colorOnFocus = Color.FromArgb(206, 238, 249);
        private Color colorCurrBackground = Color.Transparent;

        protected override void InitLayout()
        {
            base.InitLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDownEvent);
            this.TextChanged += new System.EventHandler(OnTextChangeEvent);
            this.Leave += new EventHandler(OnLeaveEvent);
            this.GotFocus += new EventHandler(OnGotFocusEvent);
        }

        private void OnKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void OnTextChangeEvent(object sender, System.EventArgs e)
        {

        }

        private void OnLeaveEvent(object sender, EventArgs e)
        {
            this.BackColor = colorCurrBackground;
        }

        private void OnGotFocusEvent(object sender, EventArgs e)
        {
            // The colour is saved before it is overwritten, so Leave can restore it; swapping
            // these two lines would save the highlight colour itself.
            colorCurrBackground = this.BackColor;
            this.BackColor = colorOnFocus;
        }

    }
}
