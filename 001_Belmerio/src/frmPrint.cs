using System;
using System.Windows.Forms;

namespace Belmerio
{
    /// <summary>
    /// Skeleton, completed by its issue.
    /// </summary>
    public class frmPrint : frmBase
    {
    }
}
