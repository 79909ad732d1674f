using System;
using System.Windows.Forms;

namespace Belmerio.forms.Modules
{
    /// <summary>
    /// Settings tab (skeleton, completed by the settings issue).
    /// </summary>
    public class frmSetup : frmModulBase
    {
        public Label labPrihlasenyUzivatel = new Label();
        public Label labPosledniAktualizace = new Label();

        public void PanelLoad()
        {
        }
    }
}
