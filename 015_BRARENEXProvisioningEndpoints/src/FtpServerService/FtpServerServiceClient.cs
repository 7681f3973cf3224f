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
            return base.Channel.CreateFtpSite(ftpManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.CreateFtpSiteAsync(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpSite(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.DeleteFtpSite(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.DeleteFtpSiteAsync(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto FtpSiteExists(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.FtpSiteExists(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> FtpSiteExistsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.FtpSiteExistsAsync(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto GetFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.GetFtpInfo(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto> GetFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.GetFtpInfoAsync(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.UpdateFtpInfo(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager) {
            return base.Channel.UpdateFtpInfoAsync(ftpManager);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto GetFtpSiteList(string ftpServerType) {
            return base.Channel.GetFtpSiteList(ftpServerType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto> GetFtpSiteListAsync(string ftpServerType) {
            return base.Channel.GetFtpSiteListAsync(ftpServerType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto GetFtpVersion(string ftpServerType) {
            return base.Channel.GetFtpVersion(ftpServerType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> GetFtpVersionAsync(string ftpServerType) {
            return base.Channel.GetFtpVersionAsync(ftpServerType);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.CreateFtpUser(ftpUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.CreateFtpUserAsync(ftpUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName) {
            return base.Channel.DeleteFtpUser(ftpServerType, userName, dcName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpUserAsync(string ftpServerType, string userName, string dcName) {
            return base.Channel.DeleteFtpUserAsync(ftpServerType, userName, dcName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetFtpPermissions(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity) {
            return base.Channel.SetFtpPermissions(folderSecurity);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetFtpPermissionsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity) {
            return base.Channel.SetFtpPermissionsAsync(folderSecurity);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName) {
            return base.Channel.CheckFtpUserExistence(ftpServerType, userName, dcName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> CheckFtpUserExistenceAsync(string ftpServerType, string userName, string dcName) {
            return base.Channel.CheckFtpUserExistenceAsync(ftpServerType, userName, dcName);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto EnableDisableFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.EnableDisableFtpUser(ftpUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> EnableDisableFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.EnableDisableFtpUserAsync(ftpUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto ChangeFtpUserPassword(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.ChangeFtpUserPassword(ftpUser);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> ChangeFtpUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser) {
            return base.Channel.ChangeFtpUserPasswordAsync(ftpUser);
        }
    }
}
