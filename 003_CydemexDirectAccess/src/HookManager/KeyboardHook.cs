using System;
using System.Windows.Forms;
using Cydemex.HookManager.Data;
using Cydemex.HookManager.Events;

namespace Cydemex.HookManager
{
    /// <summary>
    /// The keyboard hook. There is no system-wide hook here: it sees the keystrokes typed into this
    /// process's windows, as they come out of the message queue of the thread that installed it
    /// and before the window gets them. Key down and key up come with the key and modifiers, key
    /// press with the character typed. A handled keystroke is swallowed.
    /// </summary>
    public sealed class KeyboardHook : IMessageFilter, IDisposable
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_SYSCHAR = 0x0106;

        private bool installed;

        public event KeyEventHandlerEx KeyDown;

        public event KeyEventHandlerEx KeyUp;

        public event KeyEventHandlerEx KeyPressed;

        public bool IsInstalled
        {
            get { return installed; }
        }

        /// <summary>Starts receiving the keystrokes of this thread's windows. Call it on the UI thread.</summary>
        public void Install()
        {
            if (!installed)
            {
                Application.AddMessageFilter(this);
                installed = true;
                InvisibleHookForm.Add(this);
            }
        }

        public void Uninstall()
        {
            if (installed)
            {
                Application.RemoveMessageFilter(this);
                installed = false;
                InvisibleHookForm.Remove(this);
            }
        }

        public void Dispose()
        {
            Uninstall();
        }

        public bool PreFilterMessage(ref Message m)
        {
            KeyEventHandlerEx handler;
            KeyEventArgsEx args;
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_SYSKEYDOWN:
                    handler = KeyDown;
                    args = new KeyEventArgsEx(m.HWnd, (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys, '\0', false);
                    break;
                case WM_KEYUP:
                case WM_SYSKEYUP:
                    handler = KeyUp;
                    args = new KeyEventArgsEx(m.HWnd, (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys, '\0', false);
                    break;
                case WM_CHAR:
                case WM_SYSCHAR:
                    handler = KeyPressed;
                    args = new KeyEventArgsEx(m.HWnd, Control.ModifierKeys, (char)m.WParam.ToInt64(), true);
                    break;
                default:
                    return false;
            }
            if (handler == null)
            {
                return false;
            }
            handler(this, args);
            return args.Handled;
        }
    }
}
