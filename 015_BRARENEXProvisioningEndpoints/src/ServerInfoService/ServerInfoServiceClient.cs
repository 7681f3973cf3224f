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
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto> GetServerInfoAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.ServerInfoPDto serverInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto GetAllSystemServices() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicesPDto> GetAllSystemServicesAsync() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StopSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StopSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto StartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> StartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto PauseSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> PauseSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto ContinueSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> ContinueSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto RestartSystemServices(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> RestartSystemServicesAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto SetServiceStatus(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto> SetServiceStatusAsync(BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemServicePDto serviceStatusInfo) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.ProcessInfoPDto> GetAppPoolProcessInfoAsync(string applicationPool) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetInstallerPath() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetInstallerPathAsync() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath, bool webEnabled, bool databaseEnabled) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RbxServerSummaryPDto> RbxAnalyzeWebServerAsync(string backupPath, bool webEnabled, bool databaseEnabled) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetSSUPDate(string SetSSUPDate1) {
            return true;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<bool> SetSSUPDateAsync(string SetSSUPDate) {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto GetServerSummary() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemPDto> GetServerSummaryAsync() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto GetProcessorUsageSummary() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.SystemSummaryPDto> GetProcessorUsageSummaryAsync() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto GetRamUsageSummary() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.ServerInfo.RamSummaryPDto> GetRamUsageSummaryAsync() {
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RestartServer() {
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestartServerAsync() {
            return null;
        }
    }
}
