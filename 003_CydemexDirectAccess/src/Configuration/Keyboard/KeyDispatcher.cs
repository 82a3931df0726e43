using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using LogLibrary;

namespace Cydemex.DirectAccess.Configuration.Keyboard
{
    /// <summary>
    /// Sends keystrokes, as SendInput does, to the control that has the keyboard focus. There is
    /// no Windows here: the focused control is this process's, and each keystroke reaches its
    /// window procedure as the messages a real key gives (key down, the character, key up), on the
    /// control's own thread. Text can be queued (Prepare...) and sent at once (FlushKeystrokeBuffer).
    /// </summary>
    public static class KeyDispatcher
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;

        /// <summary>One queued input: a character to type, or a key (with modifiers) to press.</summary>
        private struct KeyInput
        {
            public char Char;
            public Keys Key;
        }

        private static readonly object sync = new object();
        private static readonly List<KeyInput> pending = new List<KeyInput>();

        /// <summary>Queues numBackspaces backspaces, then the characters of text.</summary>
        public static void PrepareText(int numBackspaces, string text)
        {
            lock (sync)
            {
                for (int i = 0; i < numBackspaces; i++)
                {
                    pending.Add(new KeyInput { Key = Keys.Back });
                }
                if (!string.IsNullOrEmpty(text))
                {
                    foreach (char c in text)
                    {
                        if (c == '\n' && pending.Count > 0 && pending[pending.Count - 1].Key == Keys.Return)
                        {
                            continue; // "\r\n" is one Return
                        }
                        pending.Add(CharInput(c));
                    }
                }
            }
        }

        /// <summary>Queues a key combination such as "Return", "Ctrl+V" or "Shift+Left", repeat times.</summary>
        public static void PrepareKeyCombination(string keyCombination, int repeat)
        {
            Keys keys = ParseKeyCombination(keyCombination);
            if (keys == Keys.None)
            {
                Logger.Main.LogMessage("Unknown key combination: " + keyCombination);
                return;
            }
            lock (sync)
            {
                for (int i = 0; i < Math.Max(1, repeat); i++)
                {
                    pending.Add(new KeyInput { Key = keys });
                }
            }
        }

        /// <summary>Sends what was queued, waiting the given milliseconds before each key when set.</summary>
        public static void FlushKeystrokeBuffer(int? waitBeforeEachKey)
        {
            KeyInput[] inputs;
            lock (sync)
            {
                inputs = pending.ToArray();
                pending.Clear();
            }
            Control target = WindowAPI.GetFocusedControl();
            if (target == null)
            {
                Logger.Main.LogMessage("No focused window to send keystrokes to");
                return;
            }
            foreach (KeyInput input in inputs)
            {
                if (waitBeforeEachKey.HasValue && waitBeforeEachKey.Value > 0)
                {
                    Thread.Sleep(waitBeforeEachKey.Value);
                }
                Send(target, input);
            }
        }

        /// <summary>Deletes numBackspaces characters before the caret and types text.</summary>
        public static void SimpleSendKeys(int numBackspaces, string text)
        {
            lock (sync)
            {
                PrepareText(numBackspaces, text);
                FlushKeystrokeBuffer(null);
            }
        }

        /// <summary>Deletes the typed abbreviation: numChars backspaces.</summary>
        public static void DeleteAbbreviation(int numChars)
        {
            SimpleSendKeys(numChars, string.Empty);
        }

        public static void SendKeyCombination(string keyCombination, int repeat)
        {
            lock (sync)
            {
                PrepareKeyCombination(keyCombination, repeat);
                FlushKeystrokeBuffer(null);
            }
        }

        /// <summary>Moves the caret back by numChars characters (Left arrow).</summary>
        public static void PositionCursor(int numChars)
        {
            lock (sync)
            {
                for (int i = 0; i < numChars; i++)
                {
                    pending.Add(new KeyInput { Key = Keys.Left });
                }
                FlushKeystrokeBuffer(null);
            }
        }

        /// <summary>Ctrl+V in the focused control. A plain paste takes only the clipboard's text.</summary>
        public static void SendClipboardPaste(bool plainText)
        {
            Control target = WindowAPI.GetFocusedControl();
            if (target == null)
            {
                return;
            }
            WindowAPI.Invoke(target, () =>
            {
                TextBoxBase box = target as TextBoxBase;
                RichTextBox rich = target as RichTextBox;
                if (rich != null && !plainText)
                {
                    rich.Paste();
                }
                else if (box != null)
                {
                    string text = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
                    int after = box.TextLength - box.SelectionStart - box.SelectionLength;
                    box.SelectedText = text;
                    // The caret after the text, as on Windows: Mono's box left it before the text when it wrapped the line.
                    box.Select(box.TextLength - after, 0);
                }
                else
                {
                    WindowAPI.SendMessage(target.Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                }
                return true;
            });
        }

        /// <summary>Ctrl+C in the focused control.</summary>
        public static void SendClipboardCopy()
        {
            Control target = WindowAPI.GetFocusedControl();
            if (target == null)
            {
                return;
            }
            WindowAPI.Invoke(target, () =>
            {
                TextBoxBase box = target as TextBoxBase;
                if (box != null)
                {
                    box.Copy();
                }
                else
                {
                    WindowAPI.SendMessage(target.Handle, WM_COPY, IntPtr.Zero, IntPtr.Zero);
                }
                return true;
            });
        }

        /// <summary>The typing helper for GTK windows is not here: false, so the caller types.</summary>
        public static bool SendTextUsingAutohotkeyHelper(string text)
        {
            return false;
        }

        public static void WaitForInputIdle(Process process)
        {
            try
            {
                if (process != null && !process.HasExited)
                {
                    process.WaitForInputIdle(1000);
                }
            }
            catch (InvalidOperationException)
            {
                // no message loop (a console program) or no longer running: nothing to wait for
            }
            catch (NotSupportedException)
            {
            }
        }

        private static KeyInput CharInput(char c)
        {
            switch (c)
            {
                case '\r':
                case '\n':
                    return new KeyInput { Key = Keys.Return, Char = '\r' };
                case '\t':
                    return new KeyInput { Key = Keys.Tab, Char = '\t' };
                case '\b':
                    return new KeyInput { Key = Keys.Back };
                default:
                    return new KeyInput { Char = c };
            }
        }

        private static void Send(Control target, KeyInput input)
        {
            WindowAPI.Invoke(target, () =>
            {
                if (target.IsDisposed)
                {
                    return false;
                }
                IntPtr hwnd = target.Handle;
                if (input.Key == Keys.None)
                {
                    Deliver(target, WM_CHAR, input.Char);
                    return true;
                }
                Keys code = input.Key & Keys.KeyCode;
                Keys modifiers = input.Key & Keys.Modifiers;
                if (modifiers == Keys.Control && target is TextBoxBase)
                {
                    TextBoxBase box = (TextBoxBase)target;
                    switch (code)
                    {
                        case Keys.V: box.Paste(); return true;
                        case Keys.C: box.Copy(); return true;
                        case Keys.X: box.Cut(); return true;
                        case Keys.A: box.SelectAll(); return true;
                    }
                }
                Deliver(target, WM_KEYDOWN, (int)code);
                char typed = input.Char;
                if (typed == '\0' && modifiers == Keys.None)
                {
                    if (code == Keys.Back) typed = '\b';
                    else if (code == Keys.Return) typed = '\r';
                    else if (code == Keys.Tab) typed = '\t';
                    else if (code == Keys.Escape) typed = (char)27;
                    else if (code == Keys.Space) typed = ' ';
                }
                if (typed != '\0')
                {
                    Deliver(target, WM_CHAR, typed);
                }
                Deliver(target, WM_KEYUP, (int)code);
                return true;
            });
        }

        private static void Deliver(Control target, int msg, int wParam)
        {
            object[] message = { Message.Create(target.Handle, msg, (IntPtr)wParam, IntPtr.Zero) };
            WindowAPI.WndProc.Invoke(target, message);
        }

        private static readonly Dictionary<string, Keys> keyNames = new Dictionary<string, Keys>(StringComparer.OrdinalIgnoreCase)
        {
            { "ctrl", Keys.Control }, { "control", Keys.Control }, { "strg", Keys.Control },
            { "shift", Keys.Shift }, { "alt", Keys.Alt }, { "win", Keys.LWin },
            { "enter", Keys.Return }, { "return", Keys.Return }, { "esc", Keys.Escape },
            { "del", Keys.Delete }, { "ins", Keys.Insert }, { "bksp", Keys.Back }, { "backspace", Keys.Back },
            { "pgup", Keys.PageUp }, { "pgdn", Keys.PageDown }
        };

        /// <summary>"Ctrl+Shift+Left" → Keys; names of the Keys enumeration and the usual short names; None when unknown.</summary>
        public static Keys ParseKeyCombination(string keyCombination)
        {
            if (string.IsNullOrEmpty(keyCombination))
            {
                return Keys.None;
            }
            Keys result = Keys.None;
            foreach (string part in keyCombination.Trim('{', '}', ' ').Split('+'))
            {
                string name = part.Trim();
                Keys key;
                if (keyNames.TryGetValue(name, out key))
                {
                }
                else if (name.Length == 1 && char.IsLetterOrDigit(name[0]))
                {
                    key = char.IsDigit(name[0]) ? Keys.D0 + (name[0] - '0') : (Keys)char.ToUpperInvariant(name[0]);
                }
                else if (!Enum.TryParse(name, true, out key) || int.TryParse(name, out _))
                {
                    return Keys.None;
                }
                result |= key;
            }
            return result;
        }
    }
}
