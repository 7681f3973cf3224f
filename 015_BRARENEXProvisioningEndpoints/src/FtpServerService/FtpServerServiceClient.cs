namespace BRARENEX.Provisioning.Endpoints.FtpServerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FtpServerServiceClient : System.ServiceModel.ClientBase<IFtpServerService>, IFtpServerService {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FtpServerServiceClient() {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FtpServerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FtpServerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FtpServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FtpServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFtpSite(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpSite(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto FtpSiteExists(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> FtpSiteExistsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto GetFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto> GetFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto GetFtpSiteList(string ftpServerType) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto> GetFtpSiteListAsync(string ftpServerType) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto GetFtpVersion(string ftpServerType) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> GetFtpVersionAsync(string ftpServerType) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpUserAsync(string ftpServerType, string userName, string dcName) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetFtpPermissions(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity) {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetFtpPermissionsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> CheckFtpUserExistenceAsync(string ftpServerType, string userName, string dcName) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto EnableDisableFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> EnableDisableFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto>);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto ChangeFtpUserPassword(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> ChangeFtpUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto>);
        }
    }
}
