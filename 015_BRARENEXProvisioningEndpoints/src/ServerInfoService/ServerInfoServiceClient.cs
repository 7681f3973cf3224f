namespace BRARENEX.Provisioning.Endpoints.ServerInfoService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]

    public class ServerInfoServiceClient : System.ServiceModel.ClientBase<IServerInfoService>, IServerInfoService {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServerInfoServiceClient() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServerInfoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServerInfoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServerInfoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServerInfoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto GetServerInfo(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto serverInfo) {
            return base.Channel.GetServerInfo(serverInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto> GetServerInfoAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto serverInfo) {
            return base.Channel.GetServerInfoAsync(serverInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto GetAllSystemServices() {
            return base.Channel.GetAllSystemServices();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto> GetAllSystemServicesAsync() {
            return base.Channel.GetAllSystemServicesAsync();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StopSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.StopSystemServices(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StopSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.StopSystemServicesAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.StartSystemServices(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.StartSystemServicesAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto PauseSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.PauseSystemServices(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> PauseSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.PauseSystemServicesAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto ContinueSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.ContinueSystemServices(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> ContinueSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.ContinueSystemServicesAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto RestartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.RestartSystemServices(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> RestartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.RestartSystemServicesAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto SetServiceStatus(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.SetServiceStatus(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> SetServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return base.Channel.SetServiceStatusAsync(serviceStatusInfo);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool) {
            return base.Channel.GetAppPoolProcessInfo(applicationPool);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto> GetAppPoolProcessInfoAsync(string applicationPool) {
            return base.Channel.GetAppPoolProcessInfoAsync(applicationPool);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetInstallerPath() {
            return base.Channel.GetInstallerPath();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetInstallerPathAsync() {
            return base.Channel.GetInstallerPathAsync();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath, bool webEnabled, bool databaseEnabled) {
            return base.Channel.RbxAnalyzeWebServer(backupPath, webEnabled, databaseEnabled);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto> RbxAnalyzeWebServerAsync(string backupPath, bool webEnabled, bool databaseEnabled) {
            return base.Channel.RbxAnalyzeWebServerAsync(backupPath, webEnabled, databaseEnabled);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetSSUPDate(string SetSSUPDate1) {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> SetSSUPDateAsync(string SetSSUPDate) {
            return base.Channel.SetSSUPDateAsync(SetSSUPDate);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto GetServerSummary() {
            return base.Channel.GetServerSummary();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto> GetServerSummaryAsync() {
            return base.Channel.GetServerSummaryAsync();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto GetProcessorUsageSummary() {
            return base.Channel.GetProcessorUsageSummary();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto> GetProcessorUsageSummaryAsync() {
            return base.Channel.GetProcessorUsageSummaryAsync();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto GetRamUsageSummary() {
            return base.Channel.GetRamUsageSummary();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto> GetRamUsageSummaryAsync() {
            return base.Channel.GetRamUsageSummaryAsync();
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RestartServer() {
            return base.Channel.RestartServer();
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent) {
            return base.Channel.SaveKeyPair(keyPairName, keyPairPath, keyPairContent);
        }

        public string RunScript(string scriptName, string[] arguments) {
            return base.Channel.RunScript(scriptName, arguments);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestartServerAsync() {
            return base.Channel.RestartServerAsync();
        }
    }
}
