using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The process and window-title calls on the expansion path. A window of this process is
    /// answered from its form; a process handle is this process's id; anything else is not found.
    /// </summary>
    public static partial class Unmanaged
    {
        public const uint PROCESS_QUERY_INFORMATION = 0x0400;
        public const uint PROCESS_VM_READ = 0x0010;

        public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
        {
            return WindowAPI.GetWindowText(hWnd, lpString, nMaxCount);
        }

        /// <summary>The owning process id of one of this process's windows (and a thread id); zero for any other window.</summary>
        public static uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId)
        {
            lpdwProcessId = 0;
            if (hWnd == IntPtr.Zero || Control.FromHandle(hWnd) == null)
            {
                return 0;
            }
            lpdwProcessId = (uint)Process.GetCurrentProcess().Id;
            return (uint)AppDomain.GetCurrentThreadId();
        }

        /// <summary>A handle to this process when its id is asked for; zero (failure) for any other.</summary>
        public static IntPtr OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId)
        {
            return dwProcessId != 0 && dwProcessId == (uint)Process.GetCurrentProcess().Id ? (IntPtr)dwProcessId : IntPtr.Zero;
        }

        public static uint QueryFullProcessImageName(IntPtr hProcess, int dwFlags, StringBuilder lpExeName, ref int lpdwSize)
        {
            string path = ProcessImage(hProcess);
            if (path == null || path.Length >= lpdwSize)
            {
                return 0;
            }
            lpExeName.Length = 0;
            lpExeName.Append(path);
            lpdwSize = path.Length;
            return 1;
        }

        public static uint GetModuleFileNameEx(IntPtr hProcess, IntPtr hModule, StringBuilder lpBaseName, int nSize)
        {
            string path = ProcessImage(hProcess);
            if (path == null)
            {
                return 0;
            }
            if (path.Length >= nSize)
            {
                path = path.Substring(0, nSize - 1);
            }
            lpBaseName.Length = 0;
            lpBaseName.Append(path);
            return (uint)path.Length;
        }

        public static bool CloseHandle(IntPtr hObject)
        {
            return hObject != IntPtr.Zero;
        }

        /// <summary>
        /// The program's image is its entry assembly (under Mono the process image is the runtime
        /// itself), else the process's main module.
        /// </summary>
        private static string ProcessImage(IntPtr hProcess)
        {
            if (hProcess == IntPtr.Zero || (uint)hProcess != (uint)Process.GetCurrentProcess().Id)
            {
                return null;
            }
            var entry = System.Reflection.Assembly.GetEntryAssembly();
            if (entry != null && !string.IsNullOrEmpty(entry.Location))
            {
                return entry.Location;
            }
            return Process.GetCurrentProcess().MainModule.FileName;
        }
    }
}
