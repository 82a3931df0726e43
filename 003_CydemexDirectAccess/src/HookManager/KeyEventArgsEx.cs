using System;
using System.Windows.Forms;

namespace Cydemex.HookManager.Data
{
    /// <summary>
    /// One keystroke seen by the keyboard hook: the key with its modifiers (key down/up), or the
    /// character it typed (key press), and the window it went to. Setting Handled swallows it, so
    /// the window never receives it.
    /// </summary>
    public class KeyEventArgsEx : EventArgs
    {
        public KeyEventArgsEx(IntPtr window, Keys keyData, char keyChar, bool isKeyPress)
        {
            Window = window;
            KeyCode = keyData & Keys.KeyCode;
            Modifiers = keyData & Keys.Modifiers;
            KeyChar = keyChar;
            IsKeyPress = isKeyPress;
        }

        public IntPtr Window { get; private set; }

        public Keys KeyCode { get; private set; }

        public Keys Modifiers { get; private set; }

        public Keys KeyData
        {
            get { return KeyCode | Modifiers; }
        }

        /// <summary>The character typed; '\0' for a key down or up.</summary>
        public char KeyChar { get; private set; }

        public bool IsKeyPress { get; private set; }

        public bool Handled { get; set; }
    }
}
