using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Runs the installer helper as its own process, with HOME, the application data folder and the
    /// working directory in a temporary folder. Mono has no Startup folder, so the autorun shortcut
    /// lands in the working directory.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        readonly string home = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));
        string Shortcut => Path.Combine(home, I.N(272));

        public InstallerTests() { Directory.CreateDirectory(home); }

        public void Dispose() { Directory.Delete(home, true); }

        string Run(params string[] switches)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Installer.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", switches))
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = home
            };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        [Fact]
        public void NoSwitchPrintsUsage()
        {
            string output = Run();
            Assert.Contains(I.N(498), output);
            Assert.Contains(I.N(911), output);
        }

        [Fact]
        public void CreateAutorunWritesShortcutAndUninstallRemovesIt()
        {
            Assert.DoesNotContain(I.N(911), Run(I.N(243)));
            string link = File.ReadAllText(Shortcut);
            Assert.Contains("Arguments=" + I.N(415), link);
            Assert.Contains("Description=" + I.N(329), link);
            Assert.Contains(I.N(378), new ShellShortcut(Shortcut).Path);

            Run(I.N(195));
            Assert.False(File.Exists(Shortcut));
        }

        [Fact]
        public void UninstallAllRemovesSettingsFolder()
        {
            string appFolder = Path.Combine(home, ".config", I.N(469));
            Directory.CreateDirectory(Path.Combine(appFolder, "sub"));
            File.WriteAllText(Path.Combine(appFolder, "sub", "settings.xml"), "x");

            Run(I.N(216));
            Assert.False(Directory.Exists(appFolder));
        }

        [Fact]
        public void CloseEndsTheRunningProgram()
        {
            var form = AsRealMain.OpenMainWindow();
            try
            {
                var run = System.Threading.Tasks.Task.Run(() => Run(I.N(169)));
                while (!run.IsCompleted)
                    System.Windows.Forms.Application.DoEvents();
                for (int i = 0; i < 50 && !form.IsDisposed; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                Assert.DoesNotContain(I.N(911), run.Result);
                // The program's end closes and disposes its windows.
                Assert.True(form.IsDisposed);
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }
    }
}
