using System;
using System.Reflection;
using System.Windows.Forms;

namespace CydemexDirectAccess.Tests
{
    /// <summary>Keys as the keyboard gives them: messages queued for a window through Mono's XplatUI.</summary>
    internal static class Keyboard
    {
        private static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        private static readonly MethodInfo PostMessage = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
            .GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null);

        /// <summary>Queues the key message (or a mouse message at the point in lParam) for the window.</summary>
        public static void Post(Control to, int message, int key, int lParam = 0)
        {
            PostMessage.Invoke(null, new object[] { to.Handle, Enum.ToObject(Msg, message), (IntPtr)key, (IntPtr)lParam });
        }

        /// <summary>A left click's messages (down, up) at the point of the window.</summary>
        public static void Click(Control to, System.Drawing.Point at)
        {
            Post(to, 0x0201, 1, at.Y << 16 | at.X);
            Post(to, 0x0202, 0, at.Y << 16 | at.X);
        }

        /// <summary>
        /// Presses a key with its modifiers (such as Keys.Control | Keys.Alt | Keys.T): the modifiers are
        /// held in the keyboard's state, where the X server's key events put them, while the key's down
        /// message is queued and run.
        /// </summary>
        public static void Press(Control to, Keys keys)
        {
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            Keys[] modifiers = { Keys.Shift, Keys.Control, Keys.Alt };
            for (int i = 0; i < modifiers.Length; i++)
                state[0x10 + i] = (byte)((keys & modifiers[i]) != 0 ? 0x80 : 0);
            try
            {
                Post(to, 0x0100, (int)(keys & Keys.KeyCode));
                Application.DoEvents();
            }
            finally
            {
                state[0x10] = state[0x11] = state[0x12] = 0;
            }
        }

        /// <summary>Types into the window: each character queued ('\n' is the Enter key) and the queue run.</summary>
        public static void Type(Control target, string keys)
        {
            foreach (char c in keys)
            {
                if (c == '\n')
                    Post(target, 0x0100, (int)Keys.Return);
                else
                    Post(target, 0x0102, c);
                Application.DoEvents();
            }
        }
    }
}
