// Stands in for the maker's web service (the CydemexWSSoap contract at the maker's web site:
// update check, crash reports, machine, usage and statistics uploads), which can't be had.
// A console program hosting the same contract with BasicHttpBinding on 127.0.0.1.
//
//   mono CydemexWS.exe <port> [folder]
//
// GetApplicationStatus and GetApplicationInfo answer with the text of <folder>/ApplicationStatus.xml
// (read at each call; empty when the file is missing). SendCrashReport, SendMachineInfo,
// SendUsageInfo, SendStatsInfo and AddStatisticsRead store what they receive, one file per call,
// in <folder>/<operation>/. The folder defaults to the working directory. The program prints its
// address and serves until its input ends or a line is entered.
//
// Beside the contract, http://127.0.0.1:<port>/Upload.asmx takes plain SOAP calls of any other
// operation with string parameters (the licence library's usage report upload, A.DH.SG): it
// stores the parameters in <folder>/<operation>/ (a Base64 parameter decoded) and answers with
// the size in bytes of the first parameter, so the caller can check that all of it arrived.
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using Cydemex.DirectAccess.CydemexService;

namespace CydemexWS
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CydemexWS.exe <port> [folder]");
                return 2;
            }
            string folder = Path.GetFullPath(args.Length > 1 ? args[1] : Directory.GetCurrentDirectory());
            Directory.CreateDirectory(folder);
            Uri baseAddress = new Uri("http://127.0.0.1:" + port + "/");
            Uri address = new Uri(baseAddress, "CydemexWS.asmx");
            CydemexWSService.Folder = folder;
            using (ServiceHost host = new ServiceHost(typeof(CydemexWSService), baseAddress))
            {
                host.AddServiceEndpoint(typeof(CydemexWSSoap), new BasicHttpBinding(), "CydemexWS.asmx");
                host.AddServiceEndpoint(typeof(IUpload), new BasicHttpBinding(), "Upload.asmx");
                host.Open();
                Console.WriteLine("CydemexWS serving " + address + " from " + folder);
                Console.Out.Flush();
                Console.In.ReadLine();
                host.Close();
            }
            return 0;
        }
    }

    /// <summary>Any operation outside the contract, as a plain SOAP message.</summary>
    [ServiceContract(Namespace = CydemexWSService.Namespace)]
    public interface IUpload
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Invoke(Message request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CydemexWSService : CydemexWSSoap, IUpload
    {
        public const string Namespace = "http://www.vendor.example/WebServices/";
        public const string StatusFile = "ApplicationStatus.xml";
        public static string Folder;
        private static readonly object sync = new object();

        private static string ReadStatus()
        {
            string path = Path.Combine(Folder, StatusFile);
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>Writes one received message to Folder/operation/ and returns its path.</summary>
        private static string Store(string operation, string appname, string username, string content)
        {
            lock (sync)
            {
                string dir = Path.Combine(Folder, operation);
                Directory.CreateDirectory(dir);
                string path = Path.Combine(dir, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fffffff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
                File.WriteAllText(path, "appname: " + appname + "\nusername: " + username + "\n\n" + content);
                Console.WriteLine(operation + ": stored " + path);
                return path;
            }
        }

        public GetApplicationStatusResponse GetApplicationStatus(GetApplicationStatusRequest request)
        {
            Console.WriteLine("GetApplicationStatus: " + request.Body?.data);
            return new GetApplicationStatusResponse(new GetApplicationStatusResponseBody(ReadStatus()));
        }

        public GetApplicationInfoResponse GetApplicationInfo(GetApplicationInfoRequest request)
        {
            return new GetApplicationInfoResponse(new GetApplicationInfoResponseBody(ReadStatus()));
        }

        public SendCrashReportResponse SendCrashReport(SendCrashReportRequest request)
        {
            var b = request.Body;
            Store("SendCrashReport", b.appname, b.username, b.report);
            return new SendCrashReportResponse(new SendCrashReportResponseBody(true));
        }

        public SendMachineInfoResponse SendMachineInfo(SendMachineInfoRequest request)
        {
            var b = request.Body;
            Store("SendMachineInfo", b.appname, b.username, b.info);
            return new SendMachineInfoResponse(new SendMachineInfoResponseBody(true));
        }

        public AddStatisticsReadResponse AddStatisticsRead(AddStatisticsReadRequest request)
        {
            var b = request.Body;
            Store("AddStatisticsRead", b.appname, string.Empty, b.data);
            return new AddStatisticsReadResponse(new AddStatisticsReadResponseBody(true));
        }

        /// <summary>The data is Base64; it is stored decoded and the answer is its byte count.</summary>
        public SendUsageInfoResponse SendUsageInfo(SendUsageInfoRequest request)
        {
            var b = request.Body;
            byte[] data = Convert.FromBase64String(b.data ?? string.Empty);
            Store("SendUsageInfo", b.appname, b.username, System.Text.Encoding.UTF8.GetString(data));
            return new SendUsageInfoResponse(new SendUsageInfoResponseBody(data.Length));
        }

        public SendStatsInfoResponse SendStatsInfo(SendStatsInfoRequest request)
        {
            var b = request.Body;
            Store("SendStatsInfo", b.appname, b.username, b.data);
            return new SendStatsInfoResponse(new SendStatsInfoResponseBody(true));
        }

        public Message Invoke(Message request)
        {
            XmlDocument body = new XmlDocument();
            using (XmlDictionaryReader reader = request.GetReaderAtBodyContents())
            {
                body.Load(reader);
            }
            XmlElement operation = body.DocumentElement;
            StringBuilder content = new StringBuilder();
            long firstSize = -1;
            foreach (XmlNode parameter in operation.ChildNodes)
            {
                if (!(parameter is XmlElement))
                    continue;
                byte[] bytes;
                string text = parameter.InnerText;
                try
                {
                    bytes = Convert.FromBase64String(text);
                    text = Encoding.UTF8.GetString(bytes);
                }
                catch (FormatException)
                {
                    bytes = Encoding.UTF8.GetBytes(text);
                }
                if (firstSize < 0)
                    firstSize = bytes.Length;
                content.Append(parameter.LocalName).Append(": ").Append(text).Append('\n');
            }
            Store(operation.LocalName, string.Empty, string.Empty, content.ToString());
            XmlDocument reply = new XmlDocument();
            XmlElement response = reply.CreateElement(operation.LocalName + "Response", Namespace);
            reply.AppendChild(response);
            response.AppendChild(reply.CreateElement(operation.LocalName + "Result", Namespace)).InnerText = Math.Max(firstSize, 0).ToString();
            return Message.CreateMessage(request.Version, request.Headers.Action + "Response", new XmlNodeReader(reply.DocumentElement));
        }

        // The asynchronous halves of the contract complete at once with the synchronous answer.
        public IAsyncResult BeginGetApplicationStatus(GetApplicationStatusRequest request, AsyncCallback callback, object asyncState) { return Done.Of(GetApplicationStatus(request), callback, asyncState); }
        public GetApplicationStatusResponse EndGetApplicationStatus(IAsyncResult result) { return (GetApplicationStatusResponse)((Done)result).Value; }
        public IAsyncResult BeginGetApplicationInfo(GetApplicationInfoRequest request, AsyncCallback callback, object asyncState) { return Done.Of(GetApplicationInfo(request), callback, asyncState); }
        public GetApplicationInfoResponse EndGetApplicationInfo(IAsyncResult result) { return (GetApplicationInfoResponse)((Done)result).Value; }
        public IAsyncResult BeginSendCrashReport(SendCrashReportRequest request, AsyncCallback callback, object asyncState) { return Done.Of(SendCrashReport(request), callback, asyncState); }
        public SendCrashReportResponse EndSendCrashReport(IAsyncResult result) { return (SendCrashReportResponse)((Done)result).Value; }
        public IAsyncResult BeginSendMachineInfo(SendMachineInfoRequest request, AsyncCallback callback, object asyncState) { return Done.Of(SendMachineInfo(request), callback, asyncState); }
        public SendMachineInfoResponse EndSendMachineInfo(IAsyncResult result) { return (SendMachineInfoResponse)((Done)result).Value; }
        public IAsyncResult BeginAddStatisticsRead(AddStatisticsReadRequest request, AsyncCallback callback, object asyncState) { return Done.Of(AddStatisticsRead(request), callback, asyncState); }
        public AddStatisticsReadResponse EndAddStatisticsRead(IAsyncResult result) { return (AddStatisticsReadResponse)((Done)result).Value; }
        public IAsyncResult BeginSendUsageInfo(SendUsageInfoRequest request, AsyncCallback callback, object asyncState) { return Done.Of(SendUsageInfo(request), callback, asyncState); }
        public SendUsageInfoResponse EndSendUsageInfo(IAsyncResult result) { return (SendUsageInfoResponse)((Done)result).Value; }
        public IAsyncResult BeginSendStatsInfo(SendStatsInfoRequest request, AsyncCallback callback, object asyncState) { return Done.Of(SendStatsInfo(request), callback, asyncState); }
        public SendStatsInfoResponse EndSendStatsInfo(IAsyncResult result) { return (SendStatsInfoResponse)((Done)result).Value; }

        private sealed class Done : IAsyncResult
        {
            public object Value;
            public object AsyncState { get; private set; }
            public System.Threading.WaitHandle AsyncWaitHandle { get { return new System.Threading.ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }

            public static Done Of(object value, AsyncCallback callback, object state)
            {
                Done d = new Done { Value = value, AsyncState = state };
                if (callback != null)
                    callback(d);
                return d;
            }
        }
    }
}
