using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The window calls the program makes. There is no Windows here: they act on this process's
    /// own WinForms windows. The foreground window is the form that holds the keyboard focus; a
    /// window that is not one of this process's answers as Windows answers for a window that
    /// isn't there (zero, empty text).
    /// </summary>
    public static partial class WindowAPI
    {
        public enum ShowWindowCommands
        {
            Hide = 0,
            Normal = 1,
            ShowMinimized = 2,
            Maximize = 3,
            ShowNoActivate = 4,
            Show = 5,
            Minimize = 6,
            ShowMinNoActive = 7,
            ShowNA = 8,
            Restore = 9,
            ShowDefault = 10,
            ForceMinimize = 11
        }

        /// <summary>
        /// The top-level form holding the focus; else the active form; else zero (no window).
        /// </summary>
        public static IntPtr GetForegroundWindow()
        {
            Control focused = GetFocusedControl();
            if (focused != null)
            {
                Form form = focused as Form ?? focused.FindForm();
                while (form != null && form.ParentForm != null)
                {
                    form = form.ParentForm;
                }
                if (form != null)
                {
                    return Invoke(form, () => form.Handle);
                }
            }
            Form active = Form.ActiveForm;
            return active == null ? IntPtr.Zero : Invoke(active, () => active.Handle);
        }

        /// <summary>
        /// The control of this process that has the keyboard focus (where typed keys go), or null.
        /// </summary>
        public static Control GetFocusedControl()
        {
            Form[] forms;
            try
            {
                forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            foreach (Form form in forms)
            {
                if (form == null || form.IsDisposed || !form.IsHandleCreated)
                {
                    continue;
                }
                Control found = Invoke(form, () => FindFocused(form));
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Gives the control (a form: its active control) the focus back as Windows does, the text
        /// box keeping its caret and selection: Mono's text box selects all its text when it gets
        /// the focus first after its text was set, and what was sent next replaced that text.
        /// </summary>
        public static void SetFocus(Control control)
        {
            Invoke(control, () =>
            {
                Control target = control;
                while (target is ContainerControl && ((ContainerControl)target).ActiveControl != null)
                {
                    target = ((ContainerControl)target).ActiveControl;
                }
                TextBoxBase box = target as TextBoxBase;
                int start = box == null ? 0 : box.SelectionStart, length = box == null ? 0 : box.SelectionLength;
                control.Focus();
                if (box != null)
                {
                    box.Select(start, length);
                }
                return true;
            });
        }

        private static Control FindFocused(Control parent)
        {
            if (parent.Focused)
            {
                return parent;
            }
            if (!parent.ContainsFocus)
            {
                return null;
            }
            foreach (Control child in parent.Controls)
            {
                Control found = FindFocused(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static int GetWindowTextLength(IntPtr hWnd)
        {
            return GetText(hWnd)?.Length ?? 0;
        }

        /// <summary>
        /// Copies at most nMaxCount - 1 characters of the window's title into lpString and
        /// returns how many were copied.
        /// </summary>
        public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
        {
            string text = GetText(hWnd) ?? string.Empty;
            if (nMaxCount <= 0)
            {
                return 0;
            }
            if (text.Length > nMaxCount - 1)
            {
                text = text.Substring(0, nMaxCount - 1);
            }
            lpString.Length = 0;
            lpString.Append(text);
            return text.Length;
        }

        /// <summary>
        /// The control of a window handle, null when there is none (as Windows fails a call on a window
        /// that is gone). Under Mono a destroyed window whose handle another NativeWindow (CopyData)
        /// still holds makes Control.FromHandle throw InvalidCastException.
        /// </summary>
        private static Control ControlOf(IntPtr hWnd)
        {
            try
            {
                return hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }

        /// <summary>The text of the window (a form's title, a text box's content), or null when there is no such window.</summary>
        public static string GetText(IntPtr hWnd)
        {
            Control control = ControlOf(hWnd);
            if (control == null || control.IsDisposed)
            {
                return null;
            }
            return Invoke(control, () => control.Text);
        }

        /// <summary>No window here is a GTK window.</summary>
        public static bool IsGtkWindow()
        {
            return false;
        }

        /// <summary>No common file dialog of Windows is open here.</summary>
        public static bool IsInCommonDialogEdit()
        {
            return false;
        }

        /// <summary>Delivers the message to the window's procedure; zero when the window isn't one of this process's.</summary>
        public static int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = ControlOf(hWnd);
            if (control == null || control.IsDisposed)
            {
                return 0;
            }
            return Invoke(control, () =>
            {
                object[] message = { Message.Create(hWnd, Msg, wParam, lParam) };
                WndProc.Invoke(control, message);
                return (int)((Message)message[0]).Result;
            });
        }

        public static bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow)
        {
            Control control = ControlOf(hWnd);
            if (control == null || control.IsDisposed)
            {
                return false;
            }
            return Invoke(control, () =>
            {
                bool wasVisible = control.Visible;
                Form form = control as Form;
                switch (nCmdShow)
                {
                    case ShowWindowCommands.Hide:
                        control.Visible = false;
                        break;
                    case ShowWindowCommands.ShowMinimized:
                    case ShowWindowCommands.Minimize:
                    case ShowWindowCommands.ShowMinNoActive:
                    case ShowWindowCommands.ForceMinimize:
                        if (form != null) form.WindowState = FormWindowState.Minimized;
                        control.Visible = true;
                        break;
                    case ShowWindowCommands.Maximize:
                        if (form != null) form.WindowState = FormWindowState.Maximized;
                        control.Visible = true;
                        break;
                    case ShowWindowCommands.Normal:
                    case ShowWindowCommands.Restore:
                        if (form != null) form.WindowState = FormWindowState.Normal;
                        control.Visible = true;
                        break;
                    default:
                        control.Visible = true;
                        break;
                }
                return wasVisible;
            });
        }

        internal static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static T Invoke<T>(Control control, Func<T> call)
        {
            if (control.InvokeRequired)
            {
                return (T)control.Invoke(call);
            }
            return call();
        }
    }
}
