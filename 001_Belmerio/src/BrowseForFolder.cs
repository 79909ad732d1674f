/*
 * Defines a sequential, Unicode-marshalled struct for passing browse settings to native code, and
 * an enum of distinct flag bits meant for its ulFlags field.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;

namespace Belmerio
{
    /// <summary>
    /// Sequential layout marshals the fields in declaration order, so their order and types must
    /// match the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    internal struct BROWSEINFO 
    {
        public IntPtr hWndOwner; 
        public IntPtr pIDLRoot;
        public string pszDisplayName; 
        public string lpszTitle;  
        public int ulFlags;  
        public IntPtr lpfnCallback;
        public int lParam;  
        public int iImage;
    }

    public enum BrowseForTypes
    {
        Directories = 0x00000001,
        FileSystemAncestors = 0x00000008,
        Computers = 0x00001000,
        FilesAndDirectories = 0x00004000
    }

}
