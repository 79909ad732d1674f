/*
 * Bridges a hosted web page and the desktop application. The public methods of this COM-visible
 * class take string arguments from the caller, turn them into program ids or lookups, and hand the
 * work to cApp, its Data layer and its main form. LoadPorady returns its result by calling a
 * script function in the page instead of returning a value. LicenceOpen logs start-up failures
 * through cApp.ErrLog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
namespace Belmerio.Controls
{
    /// <summary>
    /// ComVisible(true) lets COM callers, such as script in the hosted page, reach the public
    /// methods of this class.
    /// </summary>
    [ComVisible(true)]
    public class WebScriptManager
    {
        public void MethodToCallFromScript(string input1, string input2)
        {
            MessageBox.Show(input1);
        }
        public void LicenceOpen()
        {
            var info = cApp.Data.LoadInfoLicence("tv");
            try
            {
                // Process.Start passes the link to the shell, which opens it with the default
                // handler; any exception is logged and not passed on to the page.
                Process.Start(info.LicenceLink);
            }
            catch (Exception ex) { cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText()); }
        }
        public void ProgramDetail(string programID)
        {
            cApp.ProgramDetail(programID);
        }
        public void ProgramUpozorneni(string programID)//klik
        {
            // An id that fails to parse leaves ProgramID at 0, and the method carries on with 0.
            int ProgramID = 0;

            try
            {
                ProgramID = int.Parse(programID);

            }
            catch { }
            // With ConfKlikWebPozor at 0, a click toggles: a program with no entries gets one, and
            // one that has entries loses them. Any other setting goes to the one-argument
            // UpozorneniNastav.
            if (cApp.ConfKlikWebPozor == 0)
            {
                List<cUpozorneni> upozorneni = cApp.Data.LoadSeznamUpozorneniProPorad(ProgramID);
                if (upozorneni.Count == 0)
                {
                    cApp.UpozorneniNastav(ProgramID, true);

                }
                else
                {
                    // Only entries of type Pravidelne bring up the dialog; if there are none, the
                    // program's Rucni entries are removed without asking.
                    List<cUpozorneni> upop = upozorneni.FindAll((cUpozorneni _st) => { return _st.Typ == UpozorneniType.Pravidelne; });
                    if (upop.Count > 0)
                    {

                        frmDialogZruseniUpozorneni f = new frmDialogZruseniUpozorneni();
                        f.ShowDialog();
                        // retValu 1 and 2 pick the two removal paths; any other value leaves the
                        // data unchanged.
                        if (f.retValu == 1)
                        {
                            //neupozornovat
                            cApp.Data.NeupozornovatInsert(ProgramID);
                            cApp.Data.UpozorneniDeletePoradAllRucni(ProgramID);
                            cApp.Data.PrepocitejPravidelneUpozorneni();

                            cApp.Data.ZmenaUpozorneni(ProgramID, 0);
                            f.Close();
                        }
                        else
                            if (f.retValu == 2)
                            {
                                //zrusit

                                foreach (cUpozorneni up in upop)
                                {
                                    cApp.Data.UpozorneniPravidelneDelete(up.FkPravidelneID, false);
                                }
                                cApp.Data.PrepocitejPravidelneUpozorneni();
                                cApp.Data.ZmenaUpozorneni(ProgramID, 0);
                                f.Close();
                            }
                    }
                    else
                    {
                        cApp.Data.UpozorneniDeletePoradAllRucni(ProgramID);
                        cApp.Data.ZmenaUpozorneni(ProgramID, 0);
                    }
                }

            }
            else
            {
                cApp.UpozorneniNastav(ProgramID);

            }
        }

        public void ProgramMrizkaNahled(string programID)
        {
            if (cApp.refFrmMain != null)
                cApp.refFrmMain.BublinaZobraz(int.Parse(programID));
        }
        public void LoadPorady(string stanice, string zona, string content)
        {
            var g = new cProgramGenerator();
            // content is sent back as the first argument of LoadedPorady, next to the generated
            // HTML, so the page handler receives both.
            string html = g.TV_GenerateHTMLStandartAjax(stanice, zona, content);
            cApp.refFrmMain.web.Document.InvokeScript("LoadedPorady", new string[] { content, html });

        }
        public void LoadPoradyTh(object input)
        {
        }

    }
}
