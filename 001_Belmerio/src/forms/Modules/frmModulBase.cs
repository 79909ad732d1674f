using System.Windows.Forms;

namespace Belmerio.forms.Modules
{
    /// <summary>
    /// Base of the module forms. A module form is never shown: the main window takes its
    /// panelModule into one of its tabs or panels.
    /// </summary>
    public class frmModulBase : Form
    {
        public Panel panelModule;
        public frmMain RefMain;

        public frmModulBase()
        {
            panelModule = new Panel();
            panelModule.Name = "panelModule";
            this.Controls.Add(panelModule);
            this.Text = "frmModulBase_Text";
        }
    }
}
