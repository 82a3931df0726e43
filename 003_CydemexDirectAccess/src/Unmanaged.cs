using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The Windows calls the program makes. There is no Windows here: they act on this process's
    /// own windows (window properties are kept per handle, messages go to the window's WndProc);
    /// a window of another process is not found, as Windows answers for a window that isn't there.
    /// </summary>
    public static partial class Unmanaged
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        private static readonly Dictionary<KeyValuePair<IntPtr, string>, int> props = new Dictionary<KeyValuePair<IntPtr, string>, int>();

        public static int SetProp(IntPtr hWnd, string lpString, int hData)
        {
            lock (props) props[new KeyValuePair<IntPtr, string>(hWnd, lpString)] = hData;
            return 1;
        }

        public static int GetProp(IntPtr hWnd, string lpString)
        {
            int value;
            lock (props) return props.TryGetValue(new KeyValuePair<IntPtr, string>(hWnd, lpString), out value) ? value : 0;
        }

        public static int RemoveProp(IntPtr hWnd, string lpString)
        {
            lock (props) return props.Remove(new KeyValuePair<IntPtr, string>(hWnd, lpString)) ? 1 : 0;
        }

        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam)
        {
            NativeWindow window = NativeWindow.FromHandle(hWnd);
            if (window == null)
                return 0;
            IntPtr data = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(lParam, data, false);
                object[] message = { Message.Create(hWnd, Msg, (IntPtr)wParam, data) };
                typeof(NativeWindow).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, message);
                return (int)((Message)message[0]).Result;
            }
            finally
            {
                Marshal.FreeCoTaskMem(data);
            }
        }
    }
}
