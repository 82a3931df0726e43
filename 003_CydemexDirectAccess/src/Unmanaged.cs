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
    /// the windows of another process of this machine are reached as Unmanaged.Messages.cs says.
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
            PublishWindow(hWnd);
            return 1;
        }

        public static int GetProp(IntPtr hWnd, string lpString)
        {
            int value;
            if (!IsOwnWindow(hWnd))
                return GetPropOfOtherProcess(hWnd, lpString);
            lock (props) return props.TryGetValue(new KeyValuePair<IntPtr, string>(hWnd, lpString), out value) ? value : 0;
        }

        public static int RemoveProp(IntPtr hWnd, string lpString)
        {
            bool removed;
            lock (props) removed = props.Remove(new KeyValuePair<IntPtr, string>(hWnd, lpString));
            PublishWindow(hWnd);
            return removed ? 1 : 0;
        }

        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam)
        {
            List<NativeWindow> windows = WindowsOf(hWnd);
            if (windows.Count == 0)
                return SendMessageToOtherProcess(hWnd, Msg, wParam, ref lParam);
            IntPtr data = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(lParam, data, false);
                int result = 0;
                foreach (NativeWindow window in windows)
                {
                    object[] message = { Message.Create(hWnd, Msg, (IntPtr)wParam, data) };
                    typeof(NativeWindow).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, message);
                    if (result == 0)
                        result = (int)((Message)message[0]).Result;
                }
                SetLastError(0);
                return result;
            }
            finally
            {
                Marshal.FreeCoTaskMem(data);
            }
        }
    }
}
