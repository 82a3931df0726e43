namespace Cydemex.DirectAccess.CydemexService {

    /// <summary>
    /// WCF client of the CydemexWSSoap contract. The callers build it with a binding and an address,
    /// so it needs no client section in the configuration file.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CydemexWSSoapClient : System.ServiceModel.ClientBase<CydemexWSSoap>, CydemexWSSoap {

        public CydemexWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationStatusResponse CydemexWSSoap.GetApplicationStatus(GetApplicationStatusRequest request) {
            return base.Channel.GetApplicationStatus(request);
        }

        public string GetApplicationStatus(string data) {
            GetApplicationStatusRequest inValue = new GetApplicationStatusRequest(new GetApplicationStatusRequestBody(data));
            GetApplicationStatusResponse retVal = ((CydemexWSSoap)(this)).GetApplicationStatus(inValue);
            return retVal.Body.GetApplicationStatusResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginGetApplicationStatus(GetApplicationStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetApplicationStatus(request, callback, asyncState);
        }

        public System.IAsyncResult BeginGetApplicationStatus(string data, System.AsyncCallback callback, object asyncState) {
            GetApplicationStatusRequest inValue = new GetApplicationStatusRequest(new GetApplicationStatusRequestBody(data));
            return ((CydemexWSSoap)(this)).BeginGetApplicationStatus(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationStatusResponse CydemexWSSoap.EndGetApplicationStatus(System.IAsyncResult result) {
            return base.Channel.EndGetApplicationStatus(result);
        }

        public string EndGetApplicationStatus(System.IAsyncResult result) {
            GetApplicationStatusResponse retVal = ((CydemexWSSoap)(this)).EndGetApplicationStatus(result);
            return retVal.Body.GetApplicationStatusResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationInfoResponse CydemexWSSoap.GetApplicationInfo(GetApplicationInfoRequest request) {
            return base.Channel.GetApplicationInfo(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginGetApplicationInfo(GetApplicationInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetApplicationInfo(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetApplicationInfoResponse CydemexWSSoap.EndGetApplicationInfo(System.IAsyncResult result) {
            return base.Channel.EndGetApplicationInfo(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendCrashReportResponse CydemexWSSoap.SendCrashReport(SendCrashReportRequest request) {
            return base.Channel.SendCrashReport(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginSendCrashReport(SendCrashReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendCrashReport(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendCrashReportResponse CydemexWSSoap.EndSendCrashReport(System.IAsyncResult result) {
            return base.Channel.EndSendCrashReport(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendMachineInfoResponse CydemexWSSoap.SendMachineInfo(SendMachineInfoRequest request) {
            return base.Channel.SendMachineInfo(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginSendMachineInfo(SendMachineInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMachineInfo(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendMachineInfoResponse CydemexWSSoap.EndSendMachineInfo(System.IAsyncResult result) {
            return base.Channel.EndSendMachineInfo(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddStatisticsReadResponse CydemexWSSoap.AddStatisticsRead(AddStatisticsReadRequest request) {
            return base.Channel.AddStatisticsRead(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginAddStatisticsRead(AddStatisticsReadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddStatisticsRead(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddStatisticsReadResponse CydemexWSSoap.EndAddStatisticsRead(System.IAsyncResult result) {
            return base.Channel.EndAddStatisticsRead(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendUsageInfoResponse CydemexWSSoap.SendUsageInfo(SendUsageInfoRequest request) {
            return base.Channel.SendUsageInfo(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginSendUsageInfo(SendUsageInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendUsageInfo(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendUsageInfoResponse CydemexWSSoap.EndSendUsageInfo(System.IAsyncResult result) {
            return base.Channel.EndSendUsageInfo(result);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendStatsInfoResponse CydemexWSSoap.SendStatsInfo(SendStatsInfoRequest request) {
            return base.Channel.SendStatsInfo(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CydemexWSSoap.BeginSendStatsInfo(SendStatsInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendStatsInfo(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendStatsInfoResponse CydemexWSSoap.EndSendStatsInfo(System.IAsyncResult result) {
            return base.Channel.EndSendStatsInfo(result);
        }
    }
}
