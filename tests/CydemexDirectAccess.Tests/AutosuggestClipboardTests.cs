using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.ClipHistory;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Clipboard history: the program's clipboard changes reach the viewer window through the
    /// clipboard viewer chain (WM_DRAWCLIPBOARD), are stored as clipboard entries and listed; an entry
    /// picked in the pop-up is pasted into the focused box. The viewer window does what the main
    /// window and GlobalManager.EncounteredClipboardMessage do, until those compile.
    /// </summary>
    public partial class AutosuggestClipboardTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sug-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigurationManager _config;
        private readonly DataFacade _facade;
        private readonly ClipboardHistoryControl _history = new ClipboardHistoryControl();
        private readonly ViewerWindow _viewer = new ViewerWindow();
        private readonly Form _editor = new Form { Text = "editor" };
        private readonly TextBox _box = new TextBox { Multiline = true, Width = 300 };

        /// <summary>The main window's part: WM_DRAWCLIPBOARD is taken and passed on along the chain.</summary>
        private class ViewerWindow : Form
        {
            public IntPtr NextClipboardViewer;
            public event EventHandler ClipboardChanged;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == ClipboardViewerChain.WM_DRAWCLIPBOARD)
                {
                    ClipboardChanged?.Invoke(this, EventArgs.Empty);
                    Cydemex.DirectAccess.WindowAPI.SendMessage(NextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    return;
                }
                base.WndProc(ref m);
            }
        }

        public AutosuggestClipboardTests()
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            _config = ConfigurationManager.Instance();
            _config.LoadConfigData();
            _facade = _config.DataFacade;
            _facade.CreateNewDatabase(Path.Combine(_dir, "phrases.db"));
            _facade.OpenDatabase(Path.Combine(_dir, "phrases.db"));

            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _viewer.Controls.Add(_history);
            _viewer.Show();
            _editor.Controls.Add(_box);
            _editor.Show();
            _box.Focus();
            Application.DoEvents();

            // EncounteredClipboardMessage: the clipboard's text is stored and the list told.
            _viewer.ClipboardChanged += (s, e) =>
            {
                if (!Clipboard.ContainsText()) return;
                _facade.AddClipboardItem(Clipboard.GetText());
                _history.ClipboardEntryAdded();
            };
            // The clipboard is process-wide: what an earlier test left there must not hide a copy of the same text.
            Clipboard.Clear();
            _viewer.NextClipboardViewer = ClipboardViewerChain.SetClipboardViewer(_viewer.Handle);
        }

        public void Dispose()
        {
            // The main window's CloseApplication has closed every window.
            if (!_viewer.IsDisposed)
                ClipboardViewerChain.ChangeClipboardChain(_viewer.Handle, _viewer.NextClipboardViewer);
            _editor.Dispose();
            _viewer.Dispose();
            _facade.CloseDB();
            ConfigurationManager.CustomConfigPath = null;
            Directory.Delete(_dir, true);
        }

        /// <summary>Runs the window messages until the history holds count entries (at most 3 s).</summary>
        private void WaitForEntries(int count)
        {
            var until = DateTime.UtcNow.AddSeconds(3);
            while (_history.Items.Count < count && DateTime.UtcNow < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private void CopyThreeTexts()
        {
            Clipboard.SetText("first snippet");
            WaitForEntries(1);

            _box.Text = "second snippet";
            _box.SelectAll();
            KeyDispatcher.SendClipboardCopy();
            WaitForEntries(2);

            _box.Text = "third snippet";
            _box.SelectAll();
            _box.Cut();
            WaitForEntries(3);
        }

        [Fact]
        public void ThreeClipboardChangesAreStoredInOrderAndListedNewestFirst()
        {
            CopyThreeTexts();

            Assert.Equal(new[] { "third snippet", "second snippet", "first snippet" }, _history.Items.Select(i => i.Text));
            Assert.Equal(new[] { "first snippet", "second snippet", "third snippet" },
                _facade.GetClipboardItemsList().OrderBy(i => i.Id).Select(i => i.Text));
        }

        [Fact]
        public void HistoryKeepsWithinTheSettingsLimits()
        {
            _config.GeneralConfigInfo.ClipboardHistorySize = 2;
            _config.GeneralConfigInfo.ClipboardIgnoreDuplicates = true;
            _config.GeneralConfigInfo.ClipboardTrimText = true;

            foreach (var text in new[] { "a", "b", " a ", "c" })
            {
                _facade.AddClipboardItem(text);
                _history.ClipboardEntryAdded();
            }

            Assert.Equal(new[] { "c", "a" }, _history.Items.Select(i => i.Text));
            Assert.Equal(2, _facade.GetClipboardItemsList().Count);
        }

        private static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        private static readonly MethodInfo PostMessage = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
            .GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null);

        [Fact]
        public void AnEntryPickedByItsNumberInThePopupIsPastedIntoTheFocusedBox()
        {
            CopyThreeTexts();
            _box.Text = string.Empty;

            string pasted = null;
            using (var popup = new FormEnhancedClipboard())
            {
                popup.HistoryControl.AttachToDatasource(_facade.GetClipboardItemsList());
                // GlobalManager's paste of a history entry: the text goes on the clipboard and is pasted
                // into the window that has the focus once the pop-up is gone.
                popup.HistoryControl.ExecuteClipboardSnippet += (s, e) => pasted = e.Snippets[0];
                popup.Show();
                Application.DoEvents();

                Control focused = Cydemex.DirectAccess.WindowAPI.GetFocusedControl() ?? popup;
                PostMessage.Invoke(null, new object[] { focused.Handle, Enum.ToObject(Msg, 0x0102), (IntPtr)'3', IntPtr.Zero });
                var until = DateTime.UtcNow.AddSeconds(3);
                while ((pasted == null || popup.Visible) && DateTime.UtcNow < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            Assert.Equal("first snippet", pasted);
            Clipboard.SetText(pasted);
            _editor.Activate();
            _box.Focus();
            Application.DoEvents();
            KeyDispatcher.SendClipboardPaste(true);
            Assert.Equal("first snippet", _box.Text);
        }
    }
}
