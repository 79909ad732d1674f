/*
 * Rereads the whole file on each ReadString call and tracks the current section from "[name]"
 * lines. It returns the trimmed value of the first matching key in the section chosen through
 * Section. Section names and keys are compared case-insensitively.
 */
using System;
using System.IO;

namespace Belmerio
{
    /// <summary>
    /// Reads "key=value" lines of one [section] of an INI file; a missing file, section or key
    /// reads as "".
    /// </summary>
    public class IniReader
    {
        private string fileName;
        private string section = "";

        public IniReader(string fileName)
        {
            this.fileName = fileName;
        }

        public string Section
        {
            get { return section; }
            set { section = value; }
        }

        public string ReadString(string key)
        {
            try
            {
                if (!File.Exists(fileName))
                    return "";

                // Lines before any header count as section "", the default of Section, so
                // top-of-file keys are read with no section set.
                string current = "";
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string l = line.Trim();
                    // The split is at the first '=', so "a=b=c" gives key "a" and value "b=c".
                    if (l.StartsWith("[") && l.EndsWith("]"))
                        current = l.Substring(1, l.Length - 2).Trim();
                    else if (l.Contains("=") && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return l.Substring(l.IndexOf('=') + 1).Trim();
                }
            }
            catch (IOException)
            { }
            // Only IOException is swallowed; other exceptions reach the caller.
            return "";
        }
    }
}
