// Message classes of the CydemexWSSoap contract (CydemexWSSoap.cs), in the shape a service
// reference generates for an .asmx service: each request and response wraps one body element named
// after the operation (request) or the operation plus "Response" (response).
namespace Cydemex.DirectAccess.CydemexService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetApplicationStatusRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplicationStatus", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public GetApplicationStatusRequestBody Body;

        public GetApplicationStatusRequest() {
        }

        public GetApplicationStatusRequest(GetApplicationStatusRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class GetApplicationStatusRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string data;

        public GetApplicationStatusRequestBody() {
        }

        public GetApplicationStatusRequestBody(string data) {
            this.data = data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetApplicationStatusResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplicationStatusResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public GetApplicationStatusResponseBody Body;

        public GetApplicationStatusResponse() {
        }

        public GetApplicationStatusResponse(GetApplicationStatusResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class GetApplicationStatusResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetApplicationStatusResult;

        public GetApplicationStatusResponseBody() {
        }

        public GetApplicationStatusResponseBody(string GetApplicationStatusResult) {
            this.GetApplicationStatusResult = GetApplicationStatusResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetApplicationInfoRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplicationInfo", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public GetApplicationInfoRequestBody Body;

        public GetApplicationInfoRequest() {
        }

        public GetApplicationInfoRequest(GetApplicationInfoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class GetApplicationInfoRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string data;

        public GetApplicationInfoRequestBody() {
        }

        public GetApplicationInfoRequestBody(string data) {
            this.data = data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetApplicationInfoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetApplicationInfoResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public GetApplicationInfoResponseBody Body;

        public GetApplicationInfoResponse() {
        }

        public GetApplicationInfoResponse(GetApplicationInfoResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class GetApplicationInfoResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetApplicationInfoResult;

        public GetApplicationInfoResponseBody() {
        }

        public GetApplicationInfoResponseBody(string GetApplicationInfoResult) {
            this.GetApplicationInfoResult = GetApplicationInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendCrashReportRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendCrashReport", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendCrashReportRequestBody Body;

        public SendCrashReportRequest() {
        }

        public SendCrashReportRequest(SendCrashReportRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendCrashReportRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string appname;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string report;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;

        public SendCrashReportRequestBody() {
        }

        public SendCrashReportRequestBody(string appname, string report, string username, string password) {
            this.appname = appname;
            this.report = report;
            this.username = username;
            this.password = password;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendCrashReportResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendCrashReportResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendCrashReportResponseBody Body;

        public SendCrashReportResponse() {
        }

        public SendCrashReportResponse(SendCrashReportResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendCrashReportResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SendCrashReportResult;

        public SendCrashReportResponseBody() {
        }

        public SendCrashReportResponseBody(bool SendCrashReportResult) {
            this.SendCrashReportResult = SendCrashReportResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMachineInfoRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMachineInfo", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendMachineInfoRequestBody Body;

        public SendMachineInfoRequest() {
        }

        public SendMachineInfoRequest(SendMachineInfoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendMachineInfoRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string appname;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string info;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;

        public SendMachineInfoRequestBody() {
        }

        public SendMachineInfoRequestBody(string appname, string info, string username, string password) {
            this.appname = appname;
            this.info = info;
            this.username = username;
            this.password = password;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMachineInfoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMachineInfoResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendMachineInfoResponseBody Body;

        public SendMachineInfoResponse() {
        }

        public SendMachineInfoResponse(SendMachineInfoResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendMachineInfoResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SendMachineInfoResult;

        public SendMachineInfoResponseBody() {
        }

        public SendMachineInfoResponseBody(bool SendMachineInfoResult) {
            this.SendMachineInfoResult = SendMachineInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddStatisticsReadRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddStatisticsRead", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public AddStatisticsReadRequestBody Body;

        public AddStatisticsReadRequest() {
        }

        public AddStatisticsReadRequest(AddStatisticsReadRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class AddStatisticsReadRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string appname;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string data;

        public AddStatisticsReadRequestBody() {
        }

        public AddStatisticsReadRequestBody(string appname, string data) {
            this.appname = appname;
            this.data = data;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddStatisticsReadResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddStatisticsReadResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public AddStatisticsReadResponseBody Body;

        public AddStatisticsReadResponse() {
        }

        public AddStatisticsReadResponse(AddStatisticsReadResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class AddStatisticsReadResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool AddStatisticsReadResult;

        public AddStatisticsReadResponseBody() {
        }

        public AddStatisticsReadResponseBody(bool AddStatisticsReadResult) {
            this.AddStatisticsReadResult = AddStatisticsReadResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendUsageInfoRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendUsageInfo", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendUsageInfoRequestBody Body;

        public SendUsageInfoRequest() {
        }

        public SendUsageInfoRequest(SendUsageInfoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendUsageInfoRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string appname;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string data;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;

        public SendUsageInfoRequestBody() {
        }

        public SendUsageInfoRequestBody(string appname, string data, string username, string password) {
            this.appname = appname;
            this.data = data;
            this.username = username;
            this.password = password;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendUsageInfoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendUsageInfoResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendUsageInfoResponseBody Body;

        public SendUsageInfoResponse() {
        }

        public SendUsageInfoResponse(SendUsageInfoResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendUsageInfoResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int SendUsageInfoResult;

        public SendUsageInfoResponseBody() {
        }

        public SendUsageInfoResponseBody(int SendUsageInfoResult) {
            this.SendUsageInfoResult = SendUsageInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendStatsInfoRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendStatsInfo", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendStatsInfoRequestBody Body;

        public SendStatsInfoRequest() {
        }

        public SendStatsInfoRequest(SendStatsInfoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendStatsInfoRequestBody {

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string appname;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string data;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;

        public SendStatsInfoRequestBody() {
        }

        public SendStatsInfoRequestBody(string appname, string data, string username, string password) {
            this.appname = appname;
            this.data = data;
            this.username = username;
            this.password = password;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendStatsInfoResponse {

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendStatsInfoResponse", Namespace="http://www.vendor.example/WebServices/", Order=0)]
        public SendStatsInfoResponseBody Body;

        public SendStatsInfoResponse() {
        }

        public SendStatsInfoResponse(SendStatsInfoResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/WebServices/")]
    public partial class SendStatsInfoResponseBody {

        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SendStatsInfoResult;

        public SendStatsInfoResponseBody() {
        }

        public SendStatsInfoResponseBody(bool SendStatsInfoResult) {
            this.SendStatsInfoResult = SendStatsInfoResult;
        }
    }
}
