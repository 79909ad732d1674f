using System;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Base of the app's dialogs. LanguageImplements runs once, after the derived constructor and
    /// before the Load handlers; the base translates the captions left as placeholders by the
    /// designer through the keys "&lt;form&gt;_Text" and "&lt;form&gt;_&lt;placeholder&gt;".
    /// </summary>
    public class frmBase : Form
    {
        private bool languageDone = false;

        public frmBase()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!languageDone)
            {
                languageDone = true;
                LanguageImplements();
            }
            base.OnLoad(e);
        }

        protected virtual void LanguageImplements()
        {
            if (this.Text == "frmBase_Text")
                this.Text = cApp.Lang.GetText(this.Name + "_Text");
            Translate(this.Controls);
        }

        private void Translate(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                string key = this.Name + "_" + c.Text;
                string text = cApp.Lang.GetText(key);
                if (text != key)
                    c.Text = text;
                Translate(c.Controls);
            }
        }
    }
}
