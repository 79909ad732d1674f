using System;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Skeleton, completed by its issue.
    /// </summary>
    public class frmDownloadUpdate : frmBase
    {
        public string DownFilename;
        public string PathLocal;
    }
}
