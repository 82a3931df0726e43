using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>A top-level window and its title.</summary>
    public class Win32Window
    {
        public IntPtr Window { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Window message numbers.</summary>
    public static class WinMsg
    {
        public const int WM_GETICON = 0x007F;
    }

    public static partial class WindowAPI
    {
        [Flags]
        public enum SendMessageTimeoutFlags
        {
            SMTO_NORMAL = 0x0,
            SMTO_BLOCK = 0x1,
            SMTO_ABORTIFHUNG = 0x2
        }

        /// <summary>The top-level windows, front first: here, this process's open forms.</summary>
        public static List<Win32Window> GetMainWindowsList()
        {
            List<Win32Window> windows = new List<Win32Window>();
            foreach (Form form in Application.OpenForms)
            {
                if (form.IsHandleCreated && form.TopLevel)
                    windows.Add(new Win32Window { Window = form.Handle, Text = form.Text });
            }
            return windows;
        }

        public static IntPtr SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, int lParam, SendMessageTimeoutFlags fuFlags, int uTimeout, out IntPtr lpdwResult)
        {
            lpdwResult = (IntPtr)SendMessage(hWnd, Msg, (IntPtr)wParam, (IntPtr)lParam);
            return Control.FromHandle(hWnd) == null ? IntPtr.Zero : (IntPtr)1;
        }

        /// <summary>A window class's value: no class here registers one.</summary>
        public static IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex)
        {
            return IntPtr.Zero;
        }
    }

    public static partial class Unmanaged
    {
        public static bool IsWindowVisible(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            return control != null && control.Visible;
        }

        public static bool IsIconic(IntPtr hWnd)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            return form != null && form.WindowState == FormWindowState.Minimized;
        }
    }
}
