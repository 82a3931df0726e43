using System;
using System.IO;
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
    }
}
