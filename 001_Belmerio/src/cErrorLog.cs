/*
 * Appends timestamped lines to a log file. Normal entries are always written, debug entries only
 * when the static IsDebug flag is on, and second-level entries only when IsDebugLevel2 is on, into
 * a separate file named after the main one with ".l2.log" appended. Each write opens the file in
 * append mode, writes one line and closes it. A failed write shows a message box instead of
 * throwing. The static flags are shared by every instance.
 */
using System;
using System.Windows.Forms;

namespace Belmerio
{
    public class cErrorLog
    {
        static public bool IsDebug = false;
        static public bool IsDebugLevel2 = false;

        private string logFileName;

        public string LogFileName
        {
            get
            {
                return this.logFileName;
            }
            set
            {
                this.logFileName = value;
            }
        }

        public cErrorLog(string filename)
        {
            logFileName = filename;
        }

        public void AddLog(string text)
        {
            this.WriteLog(text, "");
        }

        public void AddLog(string text, string funkce)
        {
            this.WriteLog(text, funkce);
        }

        public void AddDebug(string text, string funkce)
        {
            this.WriteLog(text, funkce, true);
        }

        public void AddDebug(string text)
        {
            this.WriteLog(text, "", true);
        }

        public void AddDebugLevel2(string text)
        {
            // Level-2 entries skip the empty-name fallback of WriteLog, so with no name set, and
            // none stored by an earlier WriteLog, they go to a file named just ".l2.log" in the
            // current folder.
            if (!IsDebugLevel2) { return; }
            try
            {
                System.IO.StreamWriter fstreamWriter = new System.IO.StreamWriter(logFileName + ".l2.log", true);
                // Level-2 lines use ": " after the timestamp, unlike the " - " of the main log.
                string str = System.DateTime.Now.ToString() + ": " + text;
                fstreamWriter.WriteLine(str);
                fstreamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error write log file to " + logFileName + ".l2.log" + ex.Message, "LogConsole", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void WriteLog(string text, string funkce)
        {
            WriteLog(text, funkce, false);
        }

        private void WriteLog(string text, string funkce, bool isDebug)
        {
            // Debug entries are dropped unless the static IsDebug is on; normal entries always
            // pass this check.
            if (isDebug && !IsDebug) { return; }
            // An empty or null name falls back to a file in the startup folder, and the fallback
            // is stored, so later calls reuse it. StartupPath has no trailing separator, so
            // Path.Combine adds one.
            if (logFileName == "" || logFileName == null)
            {
                logFileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "logfile.log");
            }
            try
            {
                System.IO.StreamWriter fstreamWriter = new System.IO.StreamWriter(logFileName, true);
                string str = System.DateTime.Now.ToString() + " - " + text;
                fstreamWriter.WriteLine(str);
                fstreamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error write log file to " + logFileName +  ex.Message, "LogConsole", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
