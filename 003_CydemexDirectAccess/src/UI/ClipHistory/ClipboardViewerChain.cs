using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using LogLibrary;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    /// <summary>
    /// The clipboard viewer chain, as Windows keeps it (SetClipboardViewer / ChangeClipboardChain),
    /// for this process's own windows. There is no Windows here to tell the viewers about a change, so
    /// while a viewer is registered the clipboard is looked at on a UI timer; when its content has
    /// changed (a copy or cut in one of the program's windows, a Clipboard call of the program, or
    /// another program's copy), the first viewer of the chain is sent WM_DRAWCLIPBOARD through its
    /// window procedure, and each viewer passes the message on to the next one, as on Windows.
    /// </summary>
    public static class ClipboardViewerChain
    {
        public const int WM_DRAWCLIPBOARD = 0x0308;
        public const int WM_CHANGECBCHAIN = 0x030D;

        /// <summary>How often the clipboard is looked at while a viewer is registered.</summary>
        public const int PollingIntervalMilliseconds = 200;

        private static readonly object _sync = new object();
        private static IntPtr _firstViewer = IntPtr.Zero;
        private static Timer _timer;
        private static string _lastContent;
        private static bool _checking;

        /// <summary>The first window of the chain (the last one registered), zero when there is none.</summary>
        public static IntPtr FirstViewer
        {
            get { lock (_sync) return _firstViewer; }
        }

        /// <summary>
        /// Puts the window at the head of the chain and returns the window that was there (the next
        /// viewer, which the window must pass the clipboard messages on to), zero when there was none.
        /// Call it on the window's UI thread.
        /// </summary>
        public static IntPtr SetClipboardViewer(IntPtr hWndNewViewer)
        {
            if (hWndNewViewer == IntPtr.Zero || Control.FromHandle(hWndNewViewer) == null)
            {
                return IntPtr.Zero;
            }

            IntPtr next;
            lock (_sync)
            {
                next = _firstViewer;
                _firstViewer = hWndNewViewer;
            }
            Logger.Main.LogMessage("Clipboard viewer registered");
            StartWatching();
            return next;
        }

        /// <summary>
        /// Takes the window out of the chain; hWndNewNext is the viewer that followed it. When the
        /// window is not the first one, the chain is told with WM_CHANGECBCHAIN, so the viewer before
        /// it links to hWndNewNext.
        /// </summary>
        public static bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext)
        {
            IntPtr first;
            lock (_sync)
            {
                first = _firstViewer;
                if (first == hWndRemove)
                {
                    _firstViewer = hWndNewNext;
                    first = IntPtr.Zero;
                }
            }

            if (first != IntPtr.Zero)
            {
                WindowAPI.SendMessage(first, WM_CHANGECBCHAIN, hWndRemove, hWndNewNext);
            }

            if (FirstViewer == IntPtr.Zero)
            {
                StopWatching();
            }
            Logger.Main.LogMessage("Clipboard viewer removed");
            return true;
        }

        /// <summary>
        /// Looks at the clipboard now, and sends WM_DRAWCLIPBOARD to the chain if its content changed
        /// since the last look. The timer calls it; returns whether a change was reported.
        /// </summary>
        public static bool CheckForChange()
        {
            if (_checking)
            {
                return false;
            }

            _checking = true;
            try
            {
                string content = ReadContent();
                if (content == null || content == _lastContent)
                {
                    return false;
                }
                _lastContent = content;

                IntPtr first = FirstViewer;
                if (first == IntPtr.Zero)
                {
                    return false;
                }
                WindowAPI.SendMessage(first, WM_DRAWCLIPBOARD, IntPtr.Zero, IntPtr.Zero);
                return true;
            }
            finally
            {
                _checking = false;
            }
        }

        /// <summary>
        /// What the clipboard holds, as one string (its formats and its text), to tell changes apart;
        /// null when the clipboard can't be read now.
        /// </summary>
        private static string ReadContent()
        {
            try
            {
                IDataObject data = GetDataObject();
                if (data == null)
                {
                    return string.Empty;
                }
                string[] formats = data.GetFormats() ?? new string[0];
                string text = data.GetDataPresent(DataFormats.UnicodeText) ? data.GetData(DataFormats.UnicodeText) as string
                    : data.GetDataPresent(DataFormats.Text) ? data.GetData(DataFormats.Text) as string : null;
                return string.Join("|", formats.OrderBy(f => f, StringComparer.Ordinal)) + "\n" + (text ?? string.Empty);
            }
            catch (Exception ex)
            {
                // Another program may hold the clipboard open; the next look will see the change.
                Logger.Main.LogMessage("Clipboard can't be read now: {0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Clipboard.GetDataObject. Once the program has put text on the clipboard, Mono takes the
        /// text formats it stored there ("System.String", HTML) for serialized data, and text that
        /// another X client offers in them (xclip offers its text in any format asked for) fails the
        /// read ("not a valid binary format"): those formats are then read as the text they hold, and
        /// the clipboard is read again. The program's next copy marks them again.
        /// </summary>
        private static IDataObject GetDataObject()
        {
            try
            {
                return Clipboard.GetDataObject();
            }
            catch (SerializationException)
            {
                FieldInfo serializable = typeof(DataFormats.Format).GetField("is_serializable", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (string format in new[] { DataFormats.StringFormat, DataFormats.Html })
                {
                    serializable.SetValue(DataFormats.GetFormat(format), false);
                }
                return Clipboard.GetDataObject();
            }
        }

        private static void StartWatching()
        {
            if (_timer != null)
            {
                return;
            }
            // What the clipboard holds now is the starting point: only later changes are reported.
            _lastContent = ReadContent();
            _timer = new Timer { Interval = PollingIntervalMilliseconds };
            _timer.Tick += (s, e) => CheckForChange();
            _timer.Start();
        }

        private static void StopWatching()
        {
            if (_timer == null)
            {
                return;
            }
            _timer.Stop();
            _timer.Dispose();
            _timer = null;
        }
    }
}
