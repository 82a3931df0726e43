using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Runs the stand-in web server (stubs/CydemexWS) on a free loopback port with its own folder.
    /// </summary>
    public sealed class WebServer : IDisposable
    {
        private readonly Process process;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cydemexws-" + Guid.NewGuid().ToString("N"));
        public readonly string Address;
        public readonly string UploadAddress;

        public WebServer()
        {
            Directory.CreateDirectory(Folder);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "http://127.0.0.1:" + port + "/CydemexWS.asmx";
            UploadAddress = "http://127.0.0.1:" + port + "/Upload.asmx";
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(WebServer).Assembly.CodeBase).LocalPath), "CydemexWS.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port + " \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(start);
            string line, seen = string.Empty;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("CydemexWS serving"))
                seen += line + "\n";
            if (line == null)
                throw new InvalidOperationException("server did not start: " + seen + process.StandardError.ReadToEnd());
            // The program takes the service addresses from App.config's appSettings, which the test
            // host lacks: they are set, pointed at this port, in the configuration that Mono's
            // ConfigurationManager holds (it re-reads no file, RefreshSection does nothing there).
            SetAppSetting("UpdateServiceUrl", Address);
            SetAppSetting("CrashReportServiceUrl", Address);
        }

        /// <summary>Sets (or with null removes) a key of the program's appSettings in this process.</summary>
        public static void SetAppSetting(string key, string value)
        {
            object system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var config = (System.Configuration.Configuration)system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            config.AppSettings.Settings.Remove(key);
            if (value != null)
                config.AppSettings.Settings.Add(key, value);
        }

        public void SetStatus(string version)
        {
            File.WriteAllText(Path.Combine(Folder, "ApplicationStatus.xml"),
                "<Product><IsBeta>1</IsBeta><Version>" + version + "</Version><Description>d</Description>" +
                "<NewFeatures>n</NewFeatures><DownloadUrl>http://127.0.0.1/setup.exe</DownloadUrl><ReleaseDate>2024-05-01</ReleaseDate></Product>");
        }

        public void Dispose()
        {
            process.StandardInput.WriteLine();
            if (!process.WaitForExit(5000))
                process.Kill();
            Directory.Delete(Folder, true);
        }
    }

    public class WebServiceTests : IClassFixture<WebServer>
    {
        private readonly WebServer server;

        public WebServiceTests(WebServer server)
        {
            this.server = server;
        }

        [Fact]
        public void CheckForUpdates_ShowsTheNewerVersion_ThenUpToDate()
        {
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
            }
            ConfigurationManager.CustomConfigPath = Path.Combine(server.Folder, "settings");
            try
            {
                Assert.True(ConfigurationManager.Instance().LoadConfigData());
                AsRealMain.ReadProgramConfig();
                using (var window = new FormGlobal())
                {
                    window.Show();
                    Application.DoEvents();
                    // The running version, as the dialog shows it: served the second time.
                    string running = null;
                    foreach (bool newer in new[] { true, false })
                    {
                        string served = newer ? "99.0.0.0" : running;
                        server.SetStatus(served);
                        string status = null, version = null;
                        Dialogs.WhenOpen<FormCheckForUpdates>(form =>
                        {
                            status = Dialogs.Field<LabelControl>(form, "lblServerStatus").Text;
                            if (form.ProgInfo == null || status == GlobalizedStrings.ConnectingToCydemexComPleaseWait)
                                return false;
                            version = Dialogs.Field<LabelControl>(form, "lblVersion").Text;
                            running = Dialogs.Field<LabelControl>(form, "labelControl2").Text;
                            form.Close();
                            return true;
                        });
                        // Help -> Check for updates: the manager's handler opens the dialog.
                        Dialogs.Call(Dialogs.Field<object>(window, "_globalMgr"), "OpenCheckForUpdates");

                        Assert.Equal(newer ? GlobalizedStrings.NewVersionAvailableForDownload : GlobalizedStrings.DirectAccessIsUpToDate, status);
                        Assert.StartsWith(served, version);
                        var icon = Dialogs.Field<PictureEdit>(window, "UpgradeIcon");
                        Assert.Equal(newer, icon.Visible);
                        if (!newer)
                            continue;
                        // The icon lies in the window, and a click on it opens the update dialog.
                        Assert.True(window.ClientRectangle.Contains(window.RectangleToClient(icon.RectangleToScreen(icon.ClientRectangle))));
                        bool opened = false;
                        Dialogs.WhenOpen<FormCheckForUpdates>(form => { if (form.ProgInfo == null) return false; opened = true; form.Close(); return true; });
                        Dialogs.Call(icon, "OnClick", EventArgs.Empty);
                        Assert.True(opened);
                    }
                    window.CloseApplication(false);
                }
            }
            finally
            {
                ConfigurationManager.CustomConfigPath = null;
            }
        }

        [Fact]
        public void CrashReport_SentFromItsDialog_IsStoredByTheServer()
        {
            // Send, then the message box that says where the crash file is.
            Dialogs.WhenOpen<Form>(box => { box.Close(); return true; }, f => f.GetType().Name == "MessageBoxForm");
            Dialogs.WhenOpen<FormCrashReport>(report =>
            {
                Dialogs.Field<CheckEdit>(report, "chkAutomaticallySendReport").Checked = true;
                Dialogs.Field<SimpleButton>(report, "btnAbrir").PerformClick();
                return true;
            });
            // The crash file goes to the settings folder, here the test's own.
            string settings = Path.Combine(server.Folder, "crash");
            WebServer.SetAppSetting("SettingsFolder", settings);
            try
            {
                Start.DisplayCrashReport(new InvalidOperationException("forced crash"), true, "extra message");
            }
            finally
            {
                WebServer.SetAppSetting("SettingsFolder", null);
                GlobalManager.StopAllTimers = false;
            }

            Assert.Contains("forced crash", File.ReadAllText(Path.Combine(settings, "crashreport.txt")));

            string[] stored = Directory.GetFiles(Path.Combine(server.Folder, "SendCrashReport"));
            Assert.Single(stored);
            string text = File.ReadAllText(stored[0]);
            Assert.Contains("extra message", text);
            Assert.Contains("forced crash", text);
        }

        [Fact]
        public void About_ShowsTheVersionAndTheLicenceState()
        {
            using (var about = new FormAbout())
            {
                about.Show();
                Application.DoEvents();
                Assert.Equal(string.Format(Cydemex.DirectAccess.UI.Resources.VersionInfo, Application.ProductVersion + Start.EditionName, string.Empty, Start.BuildDate.ToString("yyyy-MM-dd")),
                             Dialogs.Field<LabelControl>(about, "lblVersion").Text);
                // No licence here: no upgrade protection, shown as expired with its warning.
                Assert.StartsWith(Cydemex.DirectAccess.UI.Resources.UpgradeProtectionExpired, Dialogs.Field<LabelControl>(about, "lblExpires").Text);
                Assert.True(Dialogs.Field<PictureBox>(about, "picWarning").Visible);
            }
        }

        [Fact]
        public void UsageReport_SavedLoadedAndSent_KeepsItsEvents()
        {
            A.UsageReport report = new A.UsageReport();
            report.AddInstantEvent("opened");
            report.BeginEvent("editing").Properties["phrase"] = "p1";
            report.EndEvent("editing");

            MemoryStream saved = new MemoryStream();
            Assert.True(report.Save(saved));
            A.UsageReport loaded = A.UsageReport.Load(new MemoryStream(saved.ToArray()));
            Assert.Equal(2, loaded.m_Events.Count);
            A.UsageEvent editing = (A.UsageEvent)loaded.m_Events[1];
            Assert.Equal("editing", editing.Name);
            Assert.Equal("p1", editing.Properties["phrase"]);
            Assert.True(editing.EndTime >= editing.StartTime && editing.EndTime > DateTime.MinValue);

            loaded.Service = new A.DH("licence-code") { VD = server.UploadAddress };
            Assert.True(loaded.Send());
            string sent = string.Concat(Directory.GetDirectories(server.Folder).Select(d => string.Concat(Directory.GetFiles(d).Select(File.ReadAllText))));
            Assert.Contains("\"editing\"", sent);
            Assert.Contains("\"opened\"", sent);
            Assert.Contains("licence-code", sent);
        }
    }
}
