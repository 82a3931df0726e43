using System;
using System.IO;
using System.Reflection;
using Cydemex.DirectAccess;
using Microsoft.Win32;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class LoggerTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N"), "app.log");

        public void Dispose()
        {
            LogLibrary.Logger.Init("test", false, false, null, "10240");
            if (Directory.Exists(Path.GetDirectoryName(file)))
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void LoggingOn_WritesExceptionMessageAndType()
        {
            LogLibrary.Logger.Init("test", true, true, file, "10240");

            Cydemex.LogLibrary.Logger.Main.LogException("Saving failed", new InvalidOperationException("disk is gone"));
            Gurock.SmartInspect.SiAuto.Main.LogException("Display Crash Report", new ArgumentException("bad crash"));

            string log = File.ReadAllText(file);
            Assert.Contains("Saving failed", log);
            Assert.Contains("System.InvalidOperationException", log);
            Assert.Contains("disk is gone", log);
            Assert.Contains("bad crash", log);
        }

        [Fact]
        public void LoggingOff_WritesNothing()
        {
            LogLibrary.Logger.Init("test", false, false, file, "10240");

            LogLibrary.Logger.Main.LogMessage("value {0}", 1);
            LogLibrary.Logger.Main.LogException("Saving failed", new InvalidOperationException("disk is gone"));

            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SizeCap_IsKept_AndNewestEntriesStay()
        {
            LogLibrary.Logger.Init("test", true, false, file, "1");

            for (int i = 0; i < 300; i++)
            {
                LogLibrary.Logger.Main.LogInt("entry", i);
            }

            Assert.True(new FileInfo(file).Length <= 1024);
            Assert.EndsWith("entry = 299" + Environment.NewLine, File.ReadAllText(file));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DiagnosticModeSaved_DecidesWhetherTheNextStartLogs(bool on)
        {
            // With App.config's SettingsFolder empty the base settings path is under the user's
            // application data, which Mono takes from XDG_CONFIG_HOME: here the test's folder.
            string folder = Path.GetDirectoryName(file);
            string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            object savedMode;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.REGKEY_PATH))
            {
                savedMode = key.GetValue(Constants.DIAGNOSTIC_MODE_ACTIVE);
            }
            bool wasLogging = Start.LoggingEnabled;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                string basePath = Cydemex.DirectAccess.Configuration.ConfigurationManager.GetAndCreateBaseSettingsPath();
                Assert.StartsWith(folder, basePath);
                Start.SaveDiagnosticMode(on);
                typeof(Start).GetMethod("SetupLogger", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                LogLibrary.Logger.Main.LogException("Saving failed", new InvalidOperationException("disk is gone"));

                // The log as SetupLogger names it under the base settings path.
                string log = Path.Combine(basePath, string.Format(Constants.LOGBASEPATH, Constants.TEXTB));
                Assert.Equal(on, File.Exists(log));
                if (on)
                {
                    Assert.Contains("System.InvalidOperationException: disk is gone", File.ReadAllText(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.REGKEY_PATH))
                {
                    if (savedMode == null)
                        key.DeleteValue(Constants.DIAGNOSTIC_MODE_ACTIVE, false);
                    else
                        key.SetValue(Constants.DIAGNOSTIC_MODE_ACTIVE, savedMode);
                }
                typeof(Start).GetProperty("LoggingEnabled").SetValue(null, wasLogging);
            }
        }
    }
}
