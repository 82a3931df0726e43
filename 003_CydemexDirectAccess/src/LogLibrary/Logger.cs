using System;
using System.IO;
using System.Linq;
using System.Text;

namespace LogLibrary
{
    /// <summary>
    /// The program's log. Start.SetupLogger calls Init once; every file then logs through Main.
    /// When logging is on each entry is one line (time, level, text) appended to the file Init
    /// names; when off nothing is written. Entries may come from any thread.
    /// </summary>
    public class Logger
    {
        private static readonly object SyncRoot = new object();
        private static bool enabled;
        private static string logFile;
        private static long maxBytes;

        /// <summary>
        /// The session every caller logs through.
        /// </summary>
        public static Logger Main { get; } = new Logger();

        protected Logger()
        {
        }

        /// <summary>
        /// Sets up the log. maxSize is the largest size of the file in kilobytes (Start passes
        /// "10240"); when an entry would pass it, the older half of the file is dropped. No viewer
        /// listens for the TCP option here, so with it the entries go to the file as well.
        /// </summary>
        public static void Init(string appName, bool isLogging, bool tcpEnabled, string logFile, string maxSize)
        {
            lock (SyncRoot)
            {
                long kilobytes;
                Logger.logFile = logFile;
                enabled = isLogging && !string.IsNullOrEmpty(logFile);
                maxBytes = long.TryParse(maxSize, out kilobytes) && kilobytes > 0 ? kilobytes * 1024 : 0;

                // Start's crash report also logs through SmartInspect's SiAuto.Main.
                Gurock.SmartInspect.SiAuto.Main.Target = (title, ex) => Main.LogException(title, ex);
            }
        }

        public void EnterProcess(string processName)
        {
            Write("ENTER", "Process " + processName);
        }

        public void EnterMethod(string methodName)
        {
            Write("ENTER", methodName);
        }

        public void LeaveMethod(string methodName)
        {
            Write("LEAVE", methodName);
        }

        public void LogSeparator()
        {
            Write("INFO", new string('-', 60));
        }

        public void LogMessage(string format, params object[] args)
        {
            Write("INFO", Format(format, args));
        }

        public void LogError(string format, params object[] args)
        {
            Write("ERROR", Format(format, args));
        }

        public void LogException(string title, Exception ex)
        {
            Write("ERROR", title + ": " + (ex == null ? "(no exception)" : ex.ToString()));
        }

        public void LogException(Exception ex)
        {
            LogException(ex == null ? "Exception" : ex.GetType().Name, ex);
        }

        public void LogInt(string name, int value)
        {
            Write("INFO", name + " = " + value);
        }

        public void LogBool(string name, bool value)
        {
            Write("INFO", name + " = " + value);
        }

        public void LogString(string name, string value)
        {
            Write("INFO", name + " = \"" + value + "\"");
        }

        private static string Format(string format, object[] args)
        {
            format = format ?? string.Empty;
            if (args == null || args.Length == 0)
            {
                return format;
            }

            string text;
            try
            {
                text = string.Format(format, args);
            }
            catch (FormatException)
            {
                text = format;
            }

            // Some callers pass an exception without a placeholder for it; it is kept anyway.
            return text == format ? format + " " + string.Join(" ", args.Select(a => Convert.ToString(a))) : text;
        }

        private static void Write(string level, string text)
        {
            lock (SyncRoot)
            {
                if (!enabled)
                {
                    return;
                }

                try
                {
                    byte[] line = Encoding.UTF8.GetBytes(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, text, Environment.NewLine));
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFile)));
                    using (var stream = new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        if (maxBytes > 0 && stream.Length + line.Length > maxBytes)
                        {
                            // Keep the newer half, from the start of a line.
                            var old = new byte[stream.Length];
                            stream.Read(old, 0, old.Length);
                            int from = Array.IndexOf(old, (byte)'\n', (int)Math.Max(0, old.Length - maxBytes / 2));
                            int start = from < 0 ? old.Length : from + 1;
                            stream.SetLength(0);
                            stream.Seek(0, SeekOrigin.Begin);
                            stream.Write(old, start, old.Length - start);
                        }

                        stream.Seek(0, SeekOrigin.End);
                        stream.Write(line, 0, line.Length);
                    }
                }
                catch (IOException)
                {
                    // A log that can't be written must not stop the program.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}

namespace Cydemex.LogLibrary
{
    /// <summary>
    /// Inside the Cydemex namespaces the name LogLibrary means this namespace, so the same log is
    /// reachable here under the same name.
    /// </summary>
    public class Logger : global::LogLibrary.Logger
    {
    }
}
