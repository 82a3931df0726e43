using System;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Configuration.Keyboard
{
    /// <summary>
    /// Where typed keystrokes go, seen from the program: whether the keyboard input is inside the
    /// program's own main window (whose keys are not expanded, except in its test pad).
    /// </summary>
    public static class KeystrokeConsumer
    {
        private static IntPtr programWindow;

        /// <summary>The program's main window; set by the abbreviation manager.</summary>
        public static IntPtr ProgramWindow
        {
            get { return programWindow; }
            set { programWindow = value; }
        }

        /// <summary>
        /// True when the window (the foreground window when IntPtr.Zero is passed) is the
        /// program's main window or a window it owns.
        /// </summary>
        public static bool IsInputInsidePhraseExpander(IntPtr window)
        {
            if (window == IntPtr.Zero)
            {
                window = WindowAPI.GetForegroundWindow();
            }
            if (window == IntPtr.Zero || programWindow == IntPtr.Zero)
            {
                return false;
            }
            Control control = Control.FromHandle(window);
            Form form = control as Form ?? (control != null ? control.FindForm() : null);
            while (form != null)
            {
                if (form.IsHandleCreated && WindowAPI.Invoke(form, () => form.Handle) == programWindow)
                {
                    return true;
                }
                form = form.Owner ?? form.ParentForm;
            }
            return window == programWindow;
        }

        /// <summary>
        /// Windows keeps a half-typed dead key (an accent waiting for its letter) per thread, and
        /// the hook has to put it back after reading the keyboard; there is none here to restore.
        /// </summary>
        public static void RestoreKeyboardDeadKeysStatus()
        {
        }
    }
}
