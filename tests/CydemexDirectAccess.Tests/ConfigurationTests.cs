using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class ConfigurationTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cfg-tests-" + Guid.NewGuid().ToString("N"));

        public ConfigurationTests()
        {
            ConfigurationManager.CustomConfigPath = _folder;
        }

        public void Dispose()
        {
            ConfigurationManager.CustomConfigPath = null;
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void MissingFileGivesDefaultsAndIsCreated()
        {
            ConfigurationManager manager = ConfigurationManager.Instance();

            Assert.True(manager.LoadConfigData());

            GeneralSettings defaults = new GeneralSettings();
            GeneralSettings loaded = manager.GeneralConfigInfo;
            Assert.Equal(defaults.Dimensions, loaded.Dimensions);
            Assert.Equal(defaults.MaxRecent, loaded.MaxRecent);
            Assert.Equal(defaults.ConfirmKeycode, loaded.ConfirmKeycode);
            Assert.Equal(defaults.HotkeyKeystrokeDetection, loaded.HotkeyKeystrokeDetection);
            Assert.Equal(GeneralSettings.DEFAULT_COLOR_BORDER.ToArgb(), loaded.ColorBorder.ToArgb());
            Assert.Single(Directory.GetFiles(_folder));
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            ConfigurationManager manager = ConfigurationManager.Instance();
            Assert.True(manager.LoadConfigData());
            int hotkey = (int)(Keys.Control | Keys.Shift | Keys.F7);

            // Changed the way FormOptions commits: an edited clone whose hotkey copy is copied back.
            GeneralSettings edited = (GeneralSettings)manager.GeneralConfigInfo.Clone();
            edited.CloseOnPaste = false;
            edited.SuggestionsToDisplay = 5;
            edited.ColorText = Color.DarkRed;
            edited.RtfDefaultFont = new Font(FontFamily.GenericMonospace, 10f, FontStyle.Bold);
            SystemHotkey copy = (SystemHotkey)manager.GetSystemHotkey(HotkeyTypes.KeystrokeDetection).Clone();
            copy.CurrentValue = hotkey;
            copy.CopyTo(manager.GetSystemHotkey(HotkeyTypes.KeystrokeDetection));
            manager.GeneralConfigInfo = edited;
            manager.Lastpath = _folder;
            Assert.True(manager.SaveConfigData());

            manager.GeneralConfigInfo = new GeneralSettings();
            manager.Lastpath = string.Empty;
            Assert.True(manager.LoadConfigData());

            GeneralSettings loaded = manager.GeneralConfigInfo;
            Assert.False(loaded.CloseOnPaste);
            Assert.Equal(5, loaded.SuggestionsToDisplay);
            Assert.Equal(Color.DarkRed.ToArgb(), loaded.ColorText.ToArgb());
            Assert.Equal(edited.RtfDefaultFont.Name, loaded.RtfDefaultFont.Name);
            Assert.Equal(10f, loaded.RtfDefaultFont.SizeInPoints);
            Assert.Equal(FontStyle.Bold, loaded.RtfDefaultFont.Style);
            Assert.Equal(hotkey, loaded.HotkeyKeystrokeDetection);
            Assert.Equal(hotkey, manager.GetSystemHotkey(HotkeyTypes.KeystrokeDetection).CurrentValue);
            Assert.Equal(_folder, manager.Lastpath);
            // A hotkey in use by another system hotkey is refused.
            Assert.False(manager.IsSystemHotkeyAvailable(HotkeyTypes.ClipboardPaste, hotkey));
        }
    
        [Fact]
        public void HotkeyDialogGivesBackTheHotkeyItShows()
        {
            ConfigurationManager.Instance().LoadConfigData();
            int hotkey = (int)(Keys.Control | Keys.Alt | Keys.F7);

            using (var form = new Cydemex.DirectAccess.UI.Forms.FormHotkey())
            {
                form.HotkeyKeycode = hotkey;
                form.Operation = HotkeyTypes.EditLastCommand;
                form.Show();
                form.HotkeyKeycode = 0;
                // OK closes through the dialog's validation, which builds the key from its boxes.
                form.DialogResult = DialogResult.OK;
                form.Close();

                Assert.Equal(hotkey, form.HotkeyKeycode);
            }
        }

        [Fact]
        public void OptionsOkSavesACheckBoxAndANumberThatALoadReadsBack()
        {
            using (var phraseMan = new Cydemex.DirectAccess.PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
            }
            ConfigurationManager manager = ConfigurationManager.Instance();
            Assert.True(manager.LoadConfigData());
            bool closeOnPaste = !manager.GeneralConfigInfo.CloseOnPaste;
            int history = manager.GeneralConfigInfo.ClipboardHistorySize == 7 ? 8 : 7;

            AsRealMain.ReadProgramConfig();
            using (var window = new Cydemex.DirectAccess.UI.FormGlobal())
            {
                window.Show();
                Application.DoEvents();
                // The user ticks the box, types the number on its tab and presses OK.
                Dialogs.WhenOpen<Cydemex.DirectAccess.UI.Forms.FormOptions>(options =>
                {
                    var tabs = Dialogs.Field<DevExpress.XtraTab.XtraTabControl>(options, "xtraTabControl1");
                    tabs.SelectedTabPage = Dialogs.Field<DevExpress.XtraTab.XtraTabPage>(options, "xtraTabPagePopup");
                    Dialogs.Field<DevExpress.XtraEditors.CheckEdit>(options, "chkCloseOnPaste").Checked = closeOnPaste;
                    tabs.SelectedTabPage = Dialogs.Field<DevExpress.XtraTab.XtraTabPage>(options, "xtraTabPageShortcuts");
                    var spin = Dialogs.Field<DevExpress.XtraEditors.SpinEdit>(options, "spinEditClipboardHistory");
                    spin.Focus();
                    spin.Value = history;
                    var ok = Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(options, "btnOK");
                    ok.Focus();
                    ok.PerformClick();
                    return true;
                });
                // GlobalManager's options handler, as the Options button raises it.
                Dialogs.Call(Dialogs.Field<object>(window, "_globalMgr"), "_view_OnViewShowOptions", window, new Cydemex.DirectAccess.UI.Events.ViewChangeEventArgs());
                window.CloseApplication(false);
            }

            string saved = File.ReadAllText(Path.Combine(_folder, "Settings.xml"));
            Assert.Contains("<ClipboardHistorySize>" + history + "</ClipboardHistorySize>", saved);
            manager.GeneralConfigInfo = new GeneralSettings();
            Assert.True(manager.LoadConfigData());
            Assert.Equal(closeOnPaste, manager.GeneralConfigInfo.CloseOnPaste);
            Assert.Equal(history, manager.GeneralConfigInfo.ClipboardHistorySize);
        }
}
}
