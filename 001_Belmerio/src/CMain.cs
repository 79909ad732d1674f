/*
 * Keeps the program to one running copy and starts its console window. Main reads the installed
 * Internet Explorer version and applies the command-line switches to the static settings in cApp.
 * Then RunningInstance looks for another process running the same executable. If none is found,
 * cApp.LoadSetup prepares paths, the database and settings, and the message loop runs on a new
 * frmConsole. Otherwise HandleRunningInstance brings the existing window forward and this copy
 * ends. Any exception during startup ends in one error dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace Belmerio
{
    class CMain
    {
        private const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The browser control is created only to read its Version, whose major number is
                // the installed Internet Explorer version. It is disposed right away and the
                // number replaces the default of 8 in cApp.IEVersion.
                System.Windows.Forms.WebBrowser wb = new System.Windows.Forms.WebBrowser();
                cApp.IEVersion = wb.Version.Major;
                wb.Dispose();

                // Each switch must match exactly, including case; unknown ones are ignored and
                // repeats do no harm. They are read before LoadSetup, so debug flags and rewritten
                // addresses are in place before any logging or download.
                foreach (string arg in args)
                {
                    switch (arg)
                    {
                        // Only these seven address fields get the alternative host path; the
                        // others, such as the changes and radio scripts, keep their host. Replace
                        // leaves a field unchanged when it does not contain the old prefix.
                        case "-beta":
                            cApp.DIVADLA_DOWN_ADRESS = cApp.DIVADLA_DOWN_ADRESS.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.DIVADLA_PORADY_ADRESS = cApp.DIVADLA_PORADY_ADRESS.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.KINA_DOWN_ADRESS = cApp.KINA_DOWN_ADRESS.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.KINA_PORADY_ADRESS = cApp.KINA_PORADY_ADRESS.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.SEZNAM_STANIC_SKRIP = cApp.SEZNAM_STANIC_SKRIP.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.TVPROGRAM_AUTORIZACE = cApp.TVPROGRAM_AUTORIZACE.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");
                            cApp.TVPROGRAM_SCRIP_DOWN = cApp.TVPROGRAM_SCRIP_DOWN.Replace("http://program.tvguide.example/", "http://www.portal.example/kategorie/guide/exec/");                            
                            break;
                        case "-debug":
                            cErrorLog.IsDebug = true;
                            break;
                        case "-debuglevel2":
                            cErrorLog.IsDebugLevel2 = true;
                            break;
                        case "-update":
                            cApp.UpdateDownloadData = true;
                            break;
                        default:
                            break;
                    }
                }

                // A non-null result means another copy of this executable is already running, so
                // no setup or window is created here.
                System.Diagnostics.Process instance = RunningInstance();
                if (instance == null)
                {                    
                    cApp.LoadSetup();
                    cApp.ErrLog.AddDebug(" LoadSetup complete");
                
                    frmConsole console = new frmConsole();
                    // The reference is stored before Application.Run so that cApp.KonecProgramu
                    // can later hide this form's tray icon.
                    cApp.frmConsoleRef = console;
                        Application.EnableVisualStyles();
                        Application.Run(console);
                }
                else
                {
                    HandleRunningInstance(instance);
                }
            }
            catch (Exception ex)
            {
                // This catches failures anywhere in startup, including the instance check and
                // LoadSetup, and shows the message and stack trace. Main then returns and the
                // process ends.
                MessageBox.Show("Vznikla chyba aplikace.\r\n Tuto chybu zašlete prostřednictvím formuláře technické podpory na adrese \r\nhttp://support.portal.example/\r\n" + ex.Message + "\r\n" + ex.StackTrace, "Chyba programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first other process that has the same process name and whose main module
        /// path equals this assembly's location. Returns null when there is none.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name 
            foreach (Process process in processes)
            {
                // The current process is skipped so that it never finds itself.
                if (process.Id != current.Id)
                {                    
                    //Check if the path is the same
                    if(Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {                        
                        return process;
                    }
                }
            }
            return null;
        }  

        /// <summary>
        /// WS_SHOWNORMAL (1) restores a minimized or hidden window before SetForegroundWindow
        /// activates it. Without that step a minimized window would get focus but stay out of
        /// sight.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
