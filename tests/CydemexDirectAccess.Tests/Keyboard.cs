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
