using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Stand-in for what Windows does between processes with window properties and messages:
    /// each process writes the windows that carry properties into a per-user folder (one file a
    /// window: "pid port token" on the first line, then "name TAB value" lines), which the native
    /// EnumWindows stand-in (stubs/Win32/user32.c) lists and GetProp reads; a message to a window
    /// of another process goes over a loopback TCP connection to the port that process listens
    /// on, and that process runs the window's WndProc on the window's UI thread and sends the
    /// result back.
    /// </summary>
    public static partial class Unmanaged
    {
        [DllImport("libc", EntryPoint = "getuid")]
        private static extern uint getuid();

        [DllImport("libc", EntryPoint = "chmod")]
        private static extern int chmod(string path, uint mode);

        /// <summary>Shown only in this user's folder: a message whose sender doesn't know it is dropped.</summary>
        private static readonly string messageToken = Guid.NewGuid().ToString("N");

        private const int ERROR_INVALID_WINDOW_HANDLE = 1400;

        private static string windowsFolder;
        private static TcpListener messageListener;
        private static readonly Dictionary<IntPtr, SynchronizationContext> windowThreads = new Dictionary<IntPtr, SynchronizationContext>();

        /// <summary>The folder where the windows of this user's processes are listed ($TMPDIR/user32-uid).</summary>
        private static string WindowsFolder
        {
            get
            {
                if (windowsFolder == null)
                {
                    string folder = Path.Combine(Path.GetTempPath(), "user32-" + getuid());
                    Directory.CreateDirectory(folder);
                    chmod(folder, 0x1C0); // rwx------
                    windowsFolder = folder;
                }
                return windowsFolder;
            }
        }

        private static string WindowFile(IntPtr hWnd)
        {
            return Path.Combine(WindowsFolder, ((long)hWnd).ToString() + ".window");
        }

        /// <summary>Writes this process's window with its properties into the folder, or removes it when it has none.</summary>
        private static void PublishWindow(IntPtr hWnd)
        {
            try
            {
                var lines = new List<string>();
                lock (props)
                {
                    foreach (var prop in props)
                        if (prop.Key.Key == hWnd)
                            lines.Add(prop.Key.Value + "\t" + prop.Value);
                }
                string file = WindowFile(hWnd);
                if (lines.Count == 0)
                {
                    File.Delete(file);
                    return;
                }
                StartMessageListener();
                lock (windowThreads)
                {
                    if (!windowThreads.ContainsKey(hWnd) && SynchronizationContext.Current != null)
                        windowThreads[hWnd] = SynchronizationContext.Current;
                }
                lines.Insert(0, Process.GetCurrentProcess().Id + " " + ((IPEndPoint)messageListener.LocalEndpoint).Port + " " + messageToken);
                string temp = file + "." + Process.GetCurrentProcess().Id;
                File.WriteAllLines(temp, lines.ToArray());
                if (File.Exists(file))
                    File.Delete(file);
                File.Move(temp, file);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>Reads a window of another process from the folder: its port and properties; false when it isn't listed.</summary>
        private static bool ReadWindow(IntPtr hWnd, out int port, out Dictionary<string, int> properties)
        {
            string token;
            return ReadWindow(hWnd, out port, out token, out properties);
        }

        private static bool ReadWindow(IntPtr hWnd, out int port, out string token, out Dictionary<string, int> properties)
        {
            port = 0;
            token = string.Empty;
            properties = new Dictionary<string, int>();
            try
            {
                string[] lines = File.ReadAllLines(WindowFile(hWnd));
                string[] owner = lines[0].Split(' ');
                port = int.Parse(owner[1]);
                token = owner[2];
                for (int i = 1; i < lines.Length; i++)
                {
                    int tab = lines[i].LastIndexOf('\t');
                    if (tab > 0)
                        properties[lines[i].Substring(0, tab)] = int.Parse(lines[i].Substring(tab + 1));
                }
                return int.Parse(owner[0]) != Process.GetCurrentProcess().Id;
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is IndexOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Every NativeWindow of this process on a handle, as a subclassed window has several: the
        /// control's own and those that were assigned its handle (Mono keeps them in one table
        /// entry, and NativeWindow.FromHandle gives only the first).
        /// </summary>
        private static List<NativeWindow> WindowsOf(IntPtr hWnd)
        {
            var windows = new List<NativeWindow>();
            FieldInfo table = typeof(NativeWindow).GetField("window_collection", BindingFlags.Static | BindingFlags.NonPublic);
            if (table != null)
            {
                var collection = (Hashtable)table.GetValue(null);
                object entry;
                lock (collection) entry = collection[hWnd];
                if (entry is ArrayList)
                {
                    lock (entry) windows.AddRange(((ArrayList)entry).Cast<NativeWindow>());
                }
                else if (entry is NativeWindow)
                    windows.Add((NativeWindow)entry);
            }
            else if (NativeWindow.FromHandle(hWnd) != null)
                windows.Add(NativeWindow.FromHandle(hWnd));
            return windows;
        }

        /// <summary>Sets the error Marshal.GetLastWin32Error returns, as user32 does (Mono's own setter, when it has one).</summary>
        private static void SetLastError(int error)
        {
            MethodInfo setter = typeof(Marshal).GetMethod("SetLastWin32Error", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (setter != null)
                setter.Invoke(null, new object[] { error });
        }

        private static bool IsOwnWindow(IntPtr hWnd)
        {
            if (WindowsOf(hWnd).Count > 0)
                return true;
            lock (props)
            {
                foreach (var prop in props.Keys)
                    if (prop.Key == hWnd)
                        return true;
            }
            return false;
        }

        private static int GetPropOfOtherProcess(IntPtr hWnd, string lpString)
        {
            int port, value;
            Dictionary<string, int> properties;
            if (ReadWindow(hWnd, out port, out properties) && properties.TryGetValue(lpString, out value))
                return value;
            return 0;
        }

        /// <summary>Sends a WM_COPYDATA to a window of another process and waits for its result; 0 when no process has it.</summary>
        private static int SendMessageToOtherProcess(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam)
        {
            int port;
            string token;
            Dictionary<string, int> properties;
            SetLastError(ERROR_INVALID_WINDOW_HANDLE);
            if (!ReadWindow(hWnd, out port, out token, out properties))
                return 0;
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    using (var stream = client.GetStream())
                    using (var writer = new BinaryWriter(stream))
                    using (var reader = new BinaryReader(stream))
                    {
                        byte[] data = new byte[Math.Max(lParam.cbData, 0)];
                        if (data.Length > 0)
                            Marshal.Copy(lParam.lpData, data, 0, data.Length);
                        writer.Write(token);
                        writer.Write((long)hWnd);
                        writer.Write(Msg);
                        writer.Write(wParam);
                        writer.Write((long)lParam.dwData);
                        writer.Write(data.Length);
                        writer.Write(data);
                        writer.Flush();
                        int result = reader.ReadInt32();
                        SetLastError(0);
                        return result;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException)
            {
                return 0;
            }
        }

        private static void StartMessageListener()
        {
            lock (windowThreads)
            {
                if (messageListener != null)
                    return;
                RemoveWindowsOfEndedProcesses();
                messageListener = new TcpListener(IPAddress.Loopback, 0);
                messageListener.Start();
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => RemoveOwnWindows();
                var thread = new Thread(ReceiveMessages) { IsBackground = true, Name = "user32 messages" };
                thread.Start();
            }
        }

        private static void ReceiveMessages()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = messageListener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(state => ReceiveMessage((TcpClient)state), client);
            }
        }

        /// <summary>Reads one message, runs the window's WndProc on its UI thread and answers with the result.</summary>
        private static void ReceiveMessage(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new BinaryReader(stream))
                using (var writer = new BinaryWriter(stream))
                {
                    if (reader.ReadString() != messageToken)
                        return;
                    IntPtr hWnd = (IntPtr)reader.ReadInt64();
                    int msg = reader.ReadInt32();
                    int wParam = reader.ReadInt32();
                    IntPtr dwData = (IntPtr)reader.ReadInt64();
                    byte[] data = reader.ReadBytes(reader.ReadInt32());

                    int result = 0;
                    SendOrPostCallback deliver = state =>
                    {
                        IntPtr lpData = Marshal.AllocCoTaskMem(Math.Max(data.Length, 1));
                        try
                        {
                            Marshal.Copy(data, 0, lpData, data.Length);
                            var cds = new COPYDATASTRUCT { dwData = dwData, cbData = data.Length, lpData = lpData };
                            result = SendMessage(hWnd, msg, wParam, ref cds);
                        }
                        finally
                        {
                            Marshal.FreeCoTaskMem(lpData);
                        }
                    };

                    Control control = Control.FromHandle(hWnd);
                    SynchronizationContext context;
                    lock (windowThreads) windowThreads.TryGetValue(hWnd, out context);
                    if (control != null && control.IsHandleCreated)
                        control.Invoke(new MethodInvoker(() => deliver(null)));
                    else if (context != null)
                        context.Send(deliver, null);
                    else
                        deliver(null);

                    writer.Write(result);
                    writer.Flush();
                }
            }
            // A listed window this process has since destroyed may have its handle taken by a window
            // that is no control: Mono's Control.FromHandle then throws InvalidCastException. The
            // message is dropped, as Windows drops one to a window that is gone.
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException || ex is InvalidCastException)
            {
            }
        }

        /// <summary>Removes from the folder the windows of processes that ended without removing them.</summary>
        private static void RemoveWindowsOfEndedProcesses()
        {
            foreach (string file in Directory.GetFiles(WindowsFolder, "*.window"))
            {
                try
                {
                    int pid = int.Parse(File.ReadAllLines(file)[0].Split(' ')[0]);
                    try
                    {
                        Process.GetProcessById(pid).Dispose();
                    }
                    catch (ArgumentException)
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is FormatException || ex is IndexOutOfRangeException)
                {
                }
            }
        }

        private static void RemoveOwnWindows()
        {
            var own = new List<IntPtr>();
            lock (props)
            {
                foreach (var prop in props.Keys)
                    if (!own.Contains(prop.Key))
                        own.Add(prop.Key);
            }
            foreach (IntPtr hWnd in own)
            {
                try
                {
                    int port;
                    Dictionary<string, int> properties;
                    string file = WindowFile(hWnd);
                    if (File.Exists(file) && !ReadWindow(hWnd, out port, out properties))
                        File.Delete(file);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
