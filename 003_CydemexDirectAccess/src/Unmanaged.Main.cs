using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Cydemex.DirectAccess
{
    /// <summary>The Windows calls of the main window: working set trim and the icon picker.</summary>
    public static partial class Unmanaged
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "PickIconDlg")]
        public static extern int PickIconDlg(IntPtr hwndOwner, StringBuilder iconPath, int iconPathLength, ref int iconIndex);
    }
}
