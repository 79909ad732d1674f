using System;
using System.Windows.Forms;

namespace Belmerio.forms.Modules
{
    /// <summary>
    /// TV programme search (skeleton, completed by the search issue).
    /// </summary>
    public class frmHledej : frmModulBase
    {
        public TextBox txtSearchText = new TextBox();
        public CheckBox chcNazev = new CheckBox();
        public CheckBox chcPopis = new CheckBox();
        public CheckBox chcPopis2 = new CheckBox();
        public CheckBox chcVlastni = new CheckBox();
        public CheckBox chcPouzePozor = new CheckBox();
        public ComboBox cmbCasOd = new ComboBox();
        public ComboBox cmbCasDo = new ComboBox();
        public ComboBox cmbOd = new ComboBox();
        public ComboBox cmbDo = new ComboBox();
        public ComboBox cmbTyp = new ComboBox();
        public ComboBox cmbVyberStanic = new ComboBox();
        public CheckedListBox lstStanice = new CheckedListBox();
        public Panel panelInput = new Panel();
        public Panel panelInputCas = new Panel();

        public frmHledej()
        {
        }

        public frmHledej(frmMain main)
        {
            RefMain = main;
        }

        public void LoadData()
        {
        }

        public void Hledej(bool zobrazitHlasku)
        {
        }

        public void SortUpozorneni()
        {
        }

        public void ClearSearchResult()
        {
        }
    }
}
