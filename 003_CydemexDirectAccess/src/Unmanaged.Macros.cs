using System;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Window calls of the activate-window macro, on this process's own top-level windows.
    /// </summary>
    public static partial class Unmanaged
    {
        /// <summary>
        /// Finds the first visible top-level window whose title contains the given text (case
        /// ignored). Returns IntPtr.Zero when none matches, as FindWindow does.
        /// </summary>
        public static IntPtr FindWindowByTitlePart(string titlePart)
        {
            if (string.IsNullOrEmpty(titlePart))
                return IntPtr.Zero;
            IntPtr found = IntPtr.Zero;
            foreach (Form form in Application.OpenForms)
            {
                Form current = form;
                Func<bool> matches = () => current.Visible && current.IsHandleCreated
                    && current.Text.IndexOf(titlePart, StringComparison.OrdinalIgnoreCase) >= 0;
                bool match = current.InvokeRequired ? (bool)current.Invoke(matches) : matches();
                if (match)
                {
                    found = current.Handle;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Restores the window if minimized and brings it to the front. Returns false when the
        /// handle is not a window of this process.
        /// </summary>
        public static bool ActivateWindow(IntPtr hWnd)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null)
                return false;
            Action activate = () =>
            {
                if (form.WindowState == FormWindowState.Minimized)
                    form.WindowState = FormWindowState.Normal;
                form.Activate();
                form.BringToFront();
            };
            if (form.InvokeRequired)
                form.Invoke(activate);
            else
                activate();
            return true;
        }
    }
}
