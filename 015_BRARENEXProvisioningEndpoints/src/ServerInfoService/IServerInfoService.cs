namespace BRARENEX.Provisioning.Endpoints.ServerInfoService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServerInfoService.IServerInfoService")]
    public interface IServerInfoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetServerInfo", ReplyAction="http://tempuri.org/IServerInfoService/GetServerInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto GetServerInfo(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetServerInfo", ReplyAction="http://tempuri.org/IServerInfoService/GetServerInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto> GetServerInfoAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetAllSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/GetAllSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto GetAllSystemServices();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetAllSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/GetAllSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto> GetAllSystemServicesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/StopSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/StopSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StopSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/StopSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/StopSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StopSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/StartSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/StartSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/StartSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/StartSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/PauseSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/PauseSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto PauseSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/PauseSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/PauseSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> PauseSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/ContinueSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/ContinueSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto ContinueSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/ContinueSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/ContinueSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> ContinueSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RestartSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/RestartSystemServicesResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto RestartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RestartSystemServices", ReplyAction="http://tempuri.org/IServerInfoService/RestartSystemServicesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> RestartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/SetServiceStatus", ReplyAction="http://tempuri.org/IServerInfoService/SetServiceStatusResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto SetServiceStatus(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/SetServiceStatus", ReplyAction="http://tempuri.org/IServerInfoService/SetServiceStatusResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> SetServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetAppPoolProcessInfo", ReplyAction="http://tempuri.org/IServerInfoService/GetAppPoolProcessInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetAppPoolProcessInfo", ReplyAction="http://tempuri.org/IServerInfoService/GetAppPoolProcessInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto> GetAppPoolProcessInfoAsync(string applicationPool);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetInstallerPath", ReplyAction="http://tempuri.org/IServerInfoService/GetInstallerPathResponse")]
        string GetInstallerPath();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetInstallerPath", ReplyAction="http://tempuri.org/IServerInfoService/GetInstallerPathResponse")]
        System.Threading.Tasks.Task<string> GetInstallerPathAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RbxAnalyzeWebServer", ReplyAction="http://tempuri.org/IServerInfoService/RbxAnalyzeWebServerResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath, bool webEnabled, bool databaseEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RbxAnalyzeWebServer", ReplyAction="http://tempuri.org/IServerInfoService/RbxAnalyzeWebServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto> RbxAnalyzeWebServerAsync(string backupPath, bool webEnabled, bool databaseEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/SetSSUPDate", ReplyAction="http://tempuri.org/IServerInfoService/SetSSUPDateResponse")]
        bool SetSSUPDate([System.ServiceModel.MessageParameterAttribute(Name="SetSSUPDate")] string SetSSUPDate1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/SetSSUPDate", ReplyAction="http://tempuri.org/IServerInfoService/SetSSUPDateResponse")]
        System.Threading.Tasks.Task<bool> SetSSUPDateAsync(string SetSSUPDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetServerSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetServerSummaryResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto GetServerSummary();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetServerSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetServerSummaryResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto> GetServerSummaryAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetProcessorUsageSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetProcessorUsageSummaryResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto GetProcessorUsageSummary();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetProcessorUsageSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetProcessorUsageSummaryResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto> GetProcessorUsageSummaryAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetRamUsageSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetRamUsageSummaryResponse")]
        BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto GetRamUsageSummary();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/GetRamUsageSummary", ReplyAction="http://tempuri.org/IServerInfoService/GetRamUsageSummaryResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto> GetRamUsageSummaryAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RestartServer", ReplyAction="http://tempuri.org/IServerInfoService/RestartServerResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.DiskPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RestartServer();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/SaveKeyPair", ReplyAction="http://tempuri.org/IServerInfoService/SaveKeyPairResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RunScript", ReplyAction="http://tempuri.org/IServerInfoService/RunScriptResponse")]
        string RunScript(string scriptName, string[] arguments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerInfoService/RestartServer", ReplyAction="http://tempuri.org/IServerInfoService/RestartServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestartServerAsync();
    }
}
