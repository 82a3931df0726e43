using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Cydemex.DirectAccess.CydemexService;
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
        }

        public void SetStatus(string version)
        {
            File.WriteAllText(Path.Combine(Folder, "ApplicationStatus.xml"),
                "<Product><IsBeta>1</IsBeta><Version>" + version + "</Version><Description>d</Description>" +
                "<NewFeatures>n</NewFeatures><DownloadUrl>http://127.0.0.1/setup.exe</DownloadUrl><ReleaseDate>2024-05-01</ReleaseDate></Product>");
        }

        public CydemexWSSoapClient Client()
        {
            return new CydemexWSSoapClient(new BasicHttpBinding(), new EndpointAddress(Address));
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
        public void UpdateCheck_AnswersWithTheServedVersion_ThenTheCurrentOne()
        {
            CydemexWSSoapClient client = server.Client();
            server.SetStatus("99.0.0.0");
            // The asynchronous call with a callback, as the program's update check makes it.
            string reply = null;
            var done = new System.Threading.ManualResetEvent(false);
            client.BeginGetApplicationStatus("check", r => { reply = client.EndGetApplicationStatus(r); done.Set(); }, null);
            Assert.True(done.WaitOne(10000));
            Assert.Contains("<Version>99.0.0.0</Version>", reply);

            server.SetStatus("1.0.0.0");
            Assert.Contains("<Version>1.0.0.0</Version>", client.GetApplicationStatus("check"));
            client.Close();
        }

        [Fact]
        public void CrashReport_IsStoredByTheServer()
        {
            CydemexWSSoap client = server.Client();
            var response = client.SendCrashReport(new SendCrashReportRequest(new SendCrashReportRequestBody
            {
                appname = "app",
                report = "System.InvalidOperationException: forced" + Environment.NewLine + "second line",
                username = "ReportUser",
                password = "pw"
            }));

            Assert.True(response.Body.SendCrashReportResult);
            string[] stored = Directory.GetFiles(Path.Combine(server.Folder, "SendCrashReport"));
            Assert.Single(stored);
            string text = File.ReadAllText(stored[0]);
            Assert.Contains("System.InvalidOperationException: forced" + Environment.NewLine + "second line", text);
            ((ICommunicationObject)client).Close();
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
