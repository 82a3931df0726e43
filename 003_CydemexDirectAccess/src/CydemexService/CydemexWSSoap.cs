namespace Cydemex.DirectAccess.CydemexService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/WebServices/", ConfigurationName="CydemexService.CydemexWSSoap")]
    public interface CydemexWSSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/GetApplicationStatus", ReplyAction="*")]
        GetApplicationStatusResponse GetApplicationStatus(GetApplicationStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/GetApplicationStatus", ReplyAction="*")]
        System.IAsyncResult BeginGetApplicationStatus(GetApplicationStatusRequest request, System.AsyncCallback callback, object asyncState);

        GetApplicationStatusResponse EndGetApplicationStatus(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/GetApplicationInfo", ReplyAction="*")]
        GetApplicationInfoResponse GetApplicationInfo(GetApplicationInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/GetApplicationInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetApplicationInfo(GetApplicationInfoRequest request, System.AsyncCallback callback, object asyncState);

        GetApplicationInfoResponse EndGetApplicationInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/SendCrashReport", ReplyAction="*")]
        SendCrashReportResponse SendCrashReport(SendCrashReportRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/SendCrashReport", ReplyAction="*")]
        System.IAsyncResult BeginSendCrashReport(SendCrashReportRequest request, System.AsyncCallback callback, object asyncState);

        SendCrashReportResponse EndSendCrashReport(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/SendMachineInfo", ReplyAction="*")]
        SendMachineInfoResponse SendMachineInfo(SendMachineInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/SendMachineInfo", ReplyAction="*")]
        System.IAsyncResult BeginSendMachineInfo(SendMachineInfoRequest request, System.AsyncCallback callback, object asyncState);

        SendMachineInfoResponse EndSendMachineInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/AddStatisticsRead", ReplyAction="*")]
        AddStatisticsReadResponse AddStatisticsRead(AddStatisticsReadRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/AddStatisticsRead", ReplyAction="*")]
        System.IAsyncResult BeginAddStatisticsRead(AddStatisticsReadRequest request, System.AsyncCallback callback, object asyncState);

        AddStatisticsReadResponse EndAddStatisticsRead(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/SendUsageInfo", ReplyAction="*")]
        SendUsageInfoResponse SendUsageInfo(SendUsageInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/SendUsageInfo", ReplyAction="*")]
        System.IAsyncResult BeginSendUsageInfo(SendUsageInfoRequest request, System.AsyncCallback callback, object asyncState);

        SendUsageInfoResponse EndSendUsageInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebServices/SendStatsInfo", ReplyAction="*")]
        SendStatsInfoResponse SendStatsInfo(SendStatsInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/WebServices/SendStatsInfo", ReplyAction="*")]
        System.IAsyncResult BeginSendStatsInfo(SendStatsInfoRequest request, System.AsyncCallback callback, object asyncState);

        SendStatsInfoResponse EndSendStatsInfo(System.IAsyncResult result);
    }
}
