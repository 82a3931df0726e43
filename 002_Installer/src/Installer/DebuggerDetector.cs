using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
namespace Installer
{
	/// <summary>
	/// Runs a series of checks for an attached debugger, cheapest first. The first positive check
	/// wins and the rest are skipped.
	/// </summary>
	internal class DebuggerDetector
    {
        /// <summary>
        /// The standard Windows API to set the last error code.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetLastError", ExactSpelling = true)]
        internal static extern void SetLastError(uint errorCode);

        /// <summary>
        /// The standard Windows API to close an open handle to something.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true)]
        internal static extern int CloseHandle(IntPtr handle);

        /// <summary>
        /// The standard Windows API to open a process.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true)]
        internal static extern IntPtr OpenProcess(uint desiredAccess, int inheritHandle, uint processId);
        /// <summary>
        /// Access right passed to OpenProcess for the handle given to CheckRemoteDebuggerPresent.
        /// </summary>
        internal const uint ProcessQueryAccess = 1024;
        internal const uint ProcessReadAccess = 64;
        /// <summary>
        /// Passed as the inheritHandle argument, so child processes do not receive the handle.
        /// </summary>
        internal const int NoInheritHandle = 0;

        /// <summary>
        /// The standard Windows API to get the ID of the current process.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId", ExactSpelling = true)]
        internal static extern uint GetCurrentProcessId();

        /// <summary>
        /// The standard Windows API to load a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern QueryProcessInfoDelegate GetProcAddressQueryProcessInfo(IntPtr module, string procName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern QueryDebugPortDelegate GetProcAddressQueryDebugPort(IntPtr module, string procName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern CheckRemoteDebuggerDelegate GetProcAddressCheckRemote(IntPtr module, string procName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern IsDebuggerPresentDelegate GetProcAddressIsDebuggerPresent(IntPtr module, string procName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern OutputDebugStringDelegate GetProcAddressOutputDebug(IntPtr module, string procName);

        /// <summary>
        /// The standard Windows API to return the address of a procedure within a DLL.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        internal static extern EnumWindowsDelegate GetProcAddressEnumWindows(IntPtr module, string procName);

        /// <summary>
        /// Ths standard Windows API to return the name of a Class
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassName", CharSet = CharSet.Auto)]
        internal static extern int GetClassName(IntPtr wnd, System.Text.StringBuilder className, int maxCount);

        /// <summary>
        /// Basic information about a process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class ProcessBasicInformation
        {
            /// <summary>
            /// Field order and IntPtr width must match the native basic-information layout, because
            /// the struct is marshalled by position.
            /// </summary>
            internal IntPtr Reserved1;
            internal IntPtr PebBaseAddress;
            internal IntPtr Reserved2;
            internal IntPtr Reserved3;
            internal IntPtr UniqueProcessId;
            internal IntPtr InheritedFromUniqueProcessId;
        }

        /// <summary>
        /// Standard windows API to query process information.
        /// </summary>
        internal delegate int QueryProcessInfoDelegate(IntPtr ProcessHandle, int ProcessInformationClass, ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);

        /// <summary>
        /// Standard windows API to query process information.
        /// </summary>
        internal delegate int QueryDebugPortDelegate(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);

        /// <summary>
        /// The standard windows API to determine if a debugger is attached to the current process.
        /// </summary>
        internal delegate int IsDebuggerPresentDelegate();

        /// <summary>
        /// The standard windows API to send a string to the debugger.
        /// </summary>
        internal delegate void OutputDebugStringDelegate([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);

        /// <summary>
        /// The standard windows API to determine if a debugger is present.
        /// </summary>
        internal delegate int CheckRemoteDebuggerDelegate(IntPtr hProcess, ref int pbDebuggerPresent);

        /// <summary>
        /// Compare the class name against a known window class used by a debugger.
        /// </summary>
        internal delegate int WindowEnumProc(IntPtr wnd, IntPtr lParam);

        /// <summary>
        /// The standard windows API call to loop through the top-level windows.
        /// </summary>
        internal delegate int EnumWindowsDelegate(WindowEnumProc lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// Function to determine if the process is running in a debugger, and if so throw an exception.
        /// </summary>
        internal static void ThrowIfDebugged()
        {
            // Any positive detection aborts with an exception rather than returning a flag, so
            // callers need no branch of their own.
            if (IsDebuggerDetected())
            {
                string strProgramName = I.N(1292);
                throw new Exception(string.Format(I.N(1309), strProgramName));
            }
        }

        /// <summary>
        /// Variable to stop the enumeration of windows if we find the window class name we are looking for.
        /// </summary>
        private static bool windowFound = false;

        /// <summary>
        /// Function to compare the class name against a known window class used by a debugger.
        /// </summary>
        private static int EnumWindowCallback(IntPtr wnd, IntPtr lParam)
        {
            // Window class names that count as a debugger. Matching ignores case, and adding an
            // entry widens detection.
            string[] names = new string[1]; names[0] = I.N(1277); string[] debuggerClasses = names;
            string className = GetWindowClassName(wnd);

            // Returning 0 tells EnumWindows to stop enumerating. The result is passed back through
            // the static windowFound field, because the callback has no other channel.
            for (int index = 0; index < debuggerClasses.Length; index++) { if (string.Compare(className, debuggerClasses[index], true) == 0) { DebuggerDetector.windowFound = true; return 0; } }

            // A nonzero return continues the enumeration with the next top-level window.
            return 1;
        }

        /// <summary>
        /// Code to retrieve the Window class name.
        /// </summary>
        internal static string GetWindowClassName(IntPtr wnd)
        {
            //  Get the window class name
            System.Text.StringBuilder className = new System.Text.StringBuilder(260);
            // The return value is ignored. On failure the builder stays empty and an empty class
            // name is returned, which matches no debugger class.
            GetClassName(wnd, className, className.Capacity);
            return className.ToString();
        }

        /// <summary>
        /// Function to determine if we're running in a debugging environment.
        /// </summary>
        internal static bool IsDebuggerDetected()
        {
            //  A managed debugger is already attached
            try
            {
                // This is the managed check, which needs no native calls. It covers the common
                // case of a debugger attached from an IDE.
                if (Debugger.IsAttached)
                {
                    return true;
                }

                //  Get a module handle to kernel32.dll
                IntPtr Kernel32 = LoadLibrary(I.N(1436));

                //  Get the function ptr for isDebuggerPresetn
                IsDebuggerPresentDelegate isDebuggerPresent = GetProcAddressIsDebuggerPresent(Kernel32, I.N(1461));
                //  If os supports it, then use it
                if (isDebuggerPresent != null)
                {
                    // IsDebuggerPresent is resolved through GetProcAddress rather than imported
                    // directly. A null delegate means it was not found, and the check is then
                    // skipped.
                    if (isDebuggerPresent() != 0)
                    {
                        return true;
                    }
                }

                //  Get a process handle for ourself
                uint processId = GetCurrentProcessId();
                // IntPtr.Zero means the open failed. The remote check is then skipped and
                // detection falls through to the later tests.
                IntPtr processHandle = OpenProcess(ProcessQueryAccess, NoInheritHandle, processId);
                //  Check that it opened
                if (processHandle != IntPtr.Zero)
                {
                    // The finally block closes the handle even when a positive result returns
                    // early.
                    try
                    {
                        //  Get the function ptr for CheckRemoteDebuggerPresent
                        CheckRemoteDebuggerDelegate checkRemote = GetProcAddressCheckRemote(Kernel32, I.N(1496));

                        if (checkRemote != null)
                        {
                            //  Determine if we have a debug port
                            int debuggerPresent = 0;
                            // A zero return means the call itself failed. debuggerPresent is only
                            // trusted after a nonzero return.
                            if (checkRemote(processHandle, ref debuggerPresent) != 0)
                            {
                                if (debuggerPresent != 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    finally
                    {
                        //  Close the handle
                        CloseHandle(processHandle);
                    }
                }

                //  Check that closing a bad handle raises an exception
                bool closeRaised = false;
                try
                {
                    // With no debugger, closing an invalid handle just fails quietly. Under a
                    // debugger the close can raise an exception instead, and that exception is
                    // what this check relies on.
                    CloseHandle(new IntPtr(0x12345678));
                }
                catch
                {
                    closeRaised = true;
                }
                if (closeRaised)
                {
                    return true;
                }

                //  Check running debuggers
                try
                {
                    //  Get a handle to user32.dll
                    IntPtr User32 = LoadLibrary(I.N(1549));
                    //  Get a function handle for EnumWindows
                    EnumWindowsDelegate enumWindows = GetProcAddressEnumWindows(User32, I.N(1570));

                    // This is the window-class scan. windowFound is reset first so that a result
                    // from an earlier call cannot leak in. The flag is static, so concurrent calls
                    // would share it.
                    if (enumWindows != null)
                    {
                        //  Clear the win found variable
                        windowFound = false;
                        //  Enum the windows to check class names
                        int result = enumWindows(EnumWindowCallback, IntPtr.Zero);
                        //  Check if any of the callback (past the last call) indicated a found window.
                        if (windowFound)
                        {
                            return true;
                        }
                    }
                }
                catch { }
            }
            catch { }

            // Any exception from the checks above is swallowed and treated as "not detected", so a
            // failing check never blocks normal runs.
            return false;
        }
    }
}
