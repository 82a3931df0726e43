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
    /// Clipboard history: the program's clipboard changes reach the main window through the
    /// clipboard viewer chain (WM_DRAWCLIPBOARD), are stored as clipboard entries and listed
    /// (GlobalManager.EncounteredClipboardMessage); the history keeps within the settings' limits;
    /// an entry picked in the pop-up is pasted into the focused box.
    /// </summary>
    public partial class AutosuggestClipboardTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sug-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigurationManager _config;
        private readonly DataFacade _facade;
        private readonly ClipboardHistoryControl _history = new ClipboardHistoryControl();
        private readonly Form _editor = new Form { Text = "editor" };
        private readonly TextBox _box = new TextBox { Multiline = true, Width = 300 };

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
            _editor.Controls.Add(_box);
            _editor.Show();
            _box.Focus();
            Application.DoEvents();
            // The clipboard is process-wide: what an earlier test left there must not hide a copy of the same text.
            Clipboard.Clear();
        }

        public void Dispose()
        {
            _editor.Dispose();
            _history.Dispose();
            _facade.CloseDB();
            ConfigurationManager.CustomConfigPath = null;
            Directory.Delete(_dir, true);
        }

        /// <summary>Runs the window messages until the history holds count entries (at most 3 s).</summary>
        private static void WaitForEntries(ClipboardHistoryControl history, int count)
        {
            var until = DateTime.UtcNow.AddSeconds(3);
            while (history.Items.Count < count && DateTime.UtcNow < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Copies in the program's windows and then one in another program (xclip) are recorded.</summary>
        [Fact]
        public void ClipboardChangesAreStoredInOrderAndListedNewestFirst()
        {
            var form = OpenMainWindow();
            try
            {
                var history = Dialogs.Field<ClipboardHistoryControl>(form, "_clipHistoryControl");
                _editor.Activate();
                _box.Focus();
                Clipboard.SetText("first snippet");
                WaitForEntries(history, 1);

                _box.Text = "second snippet";
                _box.SelectAll();
                KeyDispatcher.SendClipboardCopy();
                WaitForEntries(history, 2);

                _box.Text = "third snippet";
                _box.SelectAll();
                _box.Cut();
                WaitForEntries(history, 3);

                // Another X client takes the clipboard; it serves its text until the next copy takes it back.
                using (var xclip = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xclip", "-selection clipboard") { RedirectStandardInput = true, UseShellExecute = false }))
                {
                    xclip.StandardInput.Write("copied elsewhere");
                    xclip.StandardInput.Close();
                }
                WaitForEntries(history, 4);

                Assert.Equal(new[] { "copied elsewhere", "third snippet", "second snippet", "first snippet" }, history.Items.Select(i => i.Text));
                Assert.Equal(new[] { "first snippet", "second snippet", "third snippet", "copied elsewhere" },
                    _facade.GetClipboardItemsList().OrderBy(i => i.Id).Select(i => i.Text));
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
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

        /// <summary>
        /// The clipboard-history hotkey of the options (Ctrl+Shift+V), typed in the test pad, opens the
        /// popup on the stored entries, newest first; a number pastes its entry into the pad.
        /// </summary>
        [Fact]
        public void PopupOpenedFromThePadListsTheHistoryAndPastesTheEntryPickedByItsNumber()
        {
            var form = OpenMainWindow();
            try
            {
                var facade = Dialogs.Field<DataFacade>(Dialogs.Field<Cydemex.DirectAccess.UI.GlobalManager>(form, "_globalMgr"), "m_DataFacade");
                foreach (var text in new[] { "one apple", "two pears", "plums" })
                    facade.AddClipboardItem(text);
                var pad = Dialogs.Field<Control>(form, "_memoEdit1");
                pad.Focus();

                Keyboard.Press(pad, Keys.Control | Keys.Shift | Keys.V);
                Application.DoEvents();
                var popup = Dialogs.Field<FormEnhancedClipboard>(form, "_enhancedClipboardForm");
                Assert.Equal(new[] { "plums", "two pears", "one apple" }, ((ClipboardHistoryControl)popup.HistoryControl).Items.Select(i => i.Text));

                // The paste's confirmation comes once the entry is in the pad.
                bool confirmed = false;
                Dialogs.WhenOpen<Cydemex.DirectAccess.UI.Forms.ClipboardHistoryConfirmation>(dialog =>
                {
                    dialog.DialogResult = DialogResult.Cancel;
                    return confirmed = true;
                });
                Keyboard.Post(Cydemex.DirectAccess.WindowAPI.GetFocusedControl() ?? popup, 0x0102, '3');
                var until = DateTime.UtcNow.AddSeconds(5);
                while (!confirmed && DateTime.UtcNow < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.True(confirmed);
                Assert.Equal("one apple", pad.Text);
                Assert.False(popup.Visible);
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }
    }
}
