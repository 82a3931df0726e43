using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Forms;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The conflict check: the main window, opened behind the licence check, warns
    /// (FormPhraseExpressActive) when a process of the other expander's name runs.
    /// </summary>
    public partial class StatsTests
    {
        /// <summary>
        /// Opens the main window and runs its manager's conflict check; tells whether the warning
        /// was shown (closing it when it was).
        /// </summary>
        private static bool ConflictWarningShown()
        {
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
            }
            bool shown = false;
            using (var watcher = new Timer { Interval = 50 })
            {
                watcher.Tick += (s, e) =>
                {
                    var warning = Application.OpenForms.OfType<FormPhraseExpressActive>().FirstOrDefault();
                    if (warning != null)
                    {
                        shown = true;
                        warning.Close();
                    }
                };
                watcher.Start();
                AsRealMain.ReadProgramConfig();
                using (var form = new FormGlobal())
                {
                    form.Show();
                    Application.DoEvents();
                    var manager = typeof(FormGlobal).GetField("_globalMgr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    manager.GetType().GetMethod("CheckForConflictProcesses", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
                    form.CloseApplication(false);
                }
            }
            return shown;
        }

        [Fact]
        public void ConflictCheckWarnsOnlyWhileTheOtherExpanderRuns()
        {
            Assert.False(ConflictWarningShown());

            // A copy of a small program under the name the check looks for.
            var copy = Path.Combine(_dir, FileSystemHelper.PhraseexpressProcessName);
            File.Copy("/bin/sleep", copy);
            using (var other = Process.Start(new ProcessStartInfo(copy, "30") { UseShellExecute = false }))
            {
                try
                {
                    Assert.True(ConflictWarningShown());
                }
                finally
                {
                    other.Kill();
                    other.WaitForExit();
                }
            }
        }
    }
}
