using System.ServiceModel;
using System.Threading.Tasks;

namespace BRARENEX.Provisioning.Endpoints.WebServerService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WebServerServiceClient : System.ServiceModel.ClientBase<IWebServerService>, IWebServerService
    {

        public WebServerServiceClient()
        {
        }

        public WebServerServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public WebServerServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WebServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WebServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }
        public BRARENEX.Common.Provisioning.Dtos.UserPermissionsPDto GetAclPermissions(string folderPath)
        {
            return base.Channel.GetAclPermissions(folderPath);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.UserPermissionsPDto> GetAclPermissionsAsync(string folderPath)
        {
            return base.Channel.GetAclPermissionsAsync(folderPath);
        }

        public BRARENEX.Common.Provisioning.Dtos.SystemUsersPDto ListSystemUsers(string dcName)
        {
            return base.Channel.ListSystemUsers(dcName);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.SystemUsersPDto> ListSystemUsersAsync(string dcName)
        {
            return base.Channel.ListSystemUsersAsync(dcName);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebsiteListPDto GetAllWebsites(BRARENEX.Common.Provisioning.Dtos.WebsitePDto website)
        {
            return base.Channel.GetAllWebsites(website);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebsiteListPDto> GetAllWebsitesAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto website)
        {
            return base.Channel.GetAllWebsitesAsync(website);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebServer.ServerGarvarenPDto GetServerIpList(BRARENEX.Common.Provisioning.Dtos.WebServer.ServerIpPDto serverIp)
        {
            return base.Channel.GetServerIpList(serverIp);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebServer.ServerGarvarenPDto> GetServerIpListAsync(BRARENEX.Common.Provisioning.Dtos.WebServer.ServerIpPDto serverIp)
        {
            return base.Channel.GetServerIpListAsync(serverIp);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebServer.ServerWebsitesPDto GetServerWebsites()
        {
            return base.Channel.GetServerWebsites();
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebServer.ServerWebsitesPDto> GetServerWebsitesAsync()
        {
            return base.Channel.GetServerWebsitesAsync();
        }

        public BRARENEX.Common.Provisioning.Dtos.WebServer.DomainControllersPDto GetDomainControllers()
        {
            return base.Channel.GetDomainControllers();
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebServer.DomainControllersPDto> GetDomainControllersAsync()
        {
            return base.Channel.GetDomainControllersAsync();
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateWebsite(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.CreateWebsite(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateWebsiteAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.CreateWebsiteAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RestoreDefault(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.RestoreDefault(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestoreDefaultAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.RestoreDefaultAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto CreateSiteAnonymousUser(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.CreateSiteAnonymousUser(anonymousUserPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto> CreateSiteAnonymousUserAsync(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.CreateSiteAnonymousUserAsync(anonymousUserPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserPassword(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.ChangeUserPassword(anonymousUserPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.ChangeUserPasswordAsync(anonymousUserPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateVirtualDirectory(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.CreateVirtualDirectory(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateVirtualDirectoryAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.CreateVirtualDirectoryAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddHostHeader(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.AddHostHeader(hostHeaderPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddHostHeaderAsync(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.AddHostHeaderAsync(hostHeaderPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveHostHeader(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.RemoveHostHeader(hostHeaderPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveHostHeaderAsync(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.RemoveHostHeaderAsync(hostHeaderPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.HostHeadersPDto GetHostHeaders(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.GetHostHeaders(hostHeaderPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.HostHeadersPDto> GetHostHeadersAsync(BRARENEX.Common.Provisioning.Dtos.HostHeaderPDto hostHeaderPDto)
        {
            return base.Channel.GetHostHeadersAsync(hostHeaderPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetSiteInfo(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.SetSiteInfo(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetSiteInfoAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.SetSiteInfoAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebsitePDto GetSiteInfo(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.GetSiteInfo(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebsitePDto> GetSiteInfoAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.GetSiteInfoAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.CustomErrorsPDto GetCustomErrors(BRARENEX.Common.Provisioning.Dtos.CustomErrorPDto customErrorPDto)
        {
            return base.Channel.GetCustomErrors(customErrorPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.CustomErrorsPDto> GetCustomErrorsAsync(BRARENEX.Common.Provisioning.Dtos.CustomErrorPDto customErrorPDto)
        {
            return base.Channel.GetCustomErrorsAsync(customErrorPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddCronJob(BRARENEX.Common.Provisioning.Dtos.WebServer.CronJobPDto inputPDto)
        {
            return base.Channel.AddCronJob(inputPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteCronJob(BRARENEX.Common.Provisioning.Dtos.WebServer.CronJobPDto inputPDto)
        {
            return base.Channel.DeleteCronJob(inputPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateCustomErrors(BRARENEX.Common.Provisioning.Dtos.CustomErrorPDto customErrorPDto)
        {
            return base.Channel.UpdateCustomErrors(customErrorPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateCustomErrorsAsync(BRARENEX.Common.Provisioning.Dtos.CustomErrorPDto customErrorPDto)
        {
            return base.Channel.UpdateCustomErrorsAsync(customErrorPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.FrameworkVersionsPDto GetFrameworkVersions()
        {
            return base.Channel.GetFrameworkVersions();
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.FrameworkVersionsPDto> GetFrameworkVersionsAsync()
        {
            return base.Channel.GetFrameworkVersionsAsync();
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto StartSite(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.StartSite(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StartSiteAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.StartSiteAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto StopSite(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.StopSite(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> StopSiteAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.StopSiteAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebsiteStatePDto GetSiteStatus(BRARENEX.Common.Provisioning.Dtos.WebsiteStatePDto websiteStatePDto)
        {
            return base.Channel.GetSiteStatus(websiteStatePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebsiteStatePDto> GetSiteStatusAsync(BRARENEX.Common.Provisioning.Dtos.WebsiteStatePDto websiteStatePDto)
        {
            return base.Channel.GetSiteStatusAsync(websiteStatePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RecycleApplicationPool(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.RecycleApplicationPool(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RecycleApplicationPoolAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.RecycleApplicationPoolAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualDirectory(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.DeleteVirtualDirectory(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualDirectoryAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.DeleteVirtualDirectoryAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto VirtualDirectoryExists(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.VirtualDirectoryExists(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto> VirtualDirectoryExistsAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.VirtualDirectoryExistsAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto GetVirtualDirectoryInfo(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.GetVirtualDirectoryInfo(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto> GetVirtualDirectoryInfoAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.GetVirtualDirectoryInfoAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetVirtualDirectoryInfo(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.SetVirtualDirectoryInfo(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetVirtualDirectoryInfoAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.SetVirtualDirectoryInfoAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualDirectoriesPDto GetVirtualDirectoryList(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.GetVirtualDirectoryList(virtualDirectory);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.VirtualDirectoriesPDto> GetVirtualDirectoryListAsync(BRARENEX.Common.Provisioning.Dtos.VirtualDirectoryPDto virtualDirectory)
        {
            return base.Channel.GetVirtualDirectoryListAsync(virtualDirectory);
        }

        public BRARENEX.Common.Provisioning.Dtos.ApplicationPoolsWithVDPDto GetApplicationPoolList(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolWithVDPDto appPoolPDto)
        {
            return base.Channel.GetApplicationPoolList(appPoolPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.ApplicationPoolsWithVDPDto> GetApplicationPoolListAsync(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolWithVDPDto appPoolPDto)
        {
            return base.Channel.GetApplicationPoolListAsync(appPoolPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetApplicationPoolInfo(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.SetApplicationPoolInfo(appPoolPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetApplicationPoolInfoAsync(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.SetApplicationPoolInfoAsync(appPoolPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto GetApplicationPoolInfo(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.GetApplicationPoolInfo(appPoolPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto> GetApplicationPoolInfoAsync(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.GetApplicationPoolInfoAsync(appPoolPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName)
        {
            return base.Channel.GetApplicationPoolProcessInfo(appPoolName);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.ApplicationPoolProcessInfoPDto> GetApplicationPoolProcessInfoAsync(string appPoolName)
        {
            return base.Channel.GetApplicationPoolProcessInfoAsync(appPoolName);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DotNetInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.DotNetInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DotNetInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.DotNetInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DotNetUnInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.DotNetUnInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DotNetUnInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.DotNetUnInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.DotNetInstalledVersionsPDto GetInstalledDotnetVersion(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.GetInstalledDotnetVersion(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.DotNetInstalledVersionsPDto> GetInstalledDotnetVersionAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.GetInstalledDotnetVersionAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PhpInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PhpInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PhpInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PhpInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PhpUnInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PhpUnInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PhpUnInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PhpUnInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ColdFusionInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.ColdFusionInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ColdFusionInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.ColdFusionInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ColdFusionUnInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.ColdFusionUnInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ColdFusionUnInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.ColdFusionUnInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.ScriptingStatusPDto IsColdFusionInstalled(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.IsColdFusionInstalled(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.ScriptingStatusPDto> IsColdFusionInstalledAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.IsColdFusionInstalledAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PerlInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PerlInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PerlInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PerlInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PerlUnInstall(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PerlUnInstall(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PerlUnInstallAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.PerlUnInstallAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.ScriptingStatusPDto IsPerlInstalled(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.IsPerlInstalled(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.ScriptingStatusPDto> IsPerlInstalledAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.IsPerlInstalledAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddIsaApiFilter(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.AddIsaApiFilter(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddIsaApiFilterAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.AddIsaApiFilterAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveIsaApiFilter(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.RemoveIsaApiFilter(scriptingPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveIsaApiFilterAsync(BRARENEX.Common.Provisioning.Dtos.ScriptingPDto scriptingPDto)
        {
            return base.Channel.RemoveIsaApiFilterAsync(scriptingPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateApplicationPool(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.CreateApplicationPool(appPoolPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateApplicationPoolAsync(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.CreateApplicationPoolAsync(appPoolPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteApplicationPool(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.DeleteApplicationPool(appPoolPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteApplicationPoolAsync(BRARENEX.Common.Provisioning.Dtos.ApplicationPoolPDto appPoolPDto)
        {
            return base.Channel.DeleteApplicationPoolAsync(appPoolPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteWebsite(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.DeleteWebsite(websitePDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteWebsiteAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto websitePDto)
        {
            return base.Channel.DeleteWebsiteAsync(websitePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteAnonymousUser(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.DeleteAnonymousUser(anonymousUserPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteAnonymousUserAsync(BRARENEX.Common.Provisioning.Dtos.AnonymousUserPDto anonymousUserPDto)
        {
            return base.Channel.DeleteAnonymousUserAsync(anonymousUserPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPermissions(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity)
        {
            return base.Channel.SetPermissions(folderSecurity);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPermissionsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity)
        {
            return base.Channel.SetPermissionsAsync(folderSecurity);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateStatsSite(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.CreateStatsSite(statsPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateStatsSiteAsync(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.CreateStatsSiteAsync(statsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateSiteStats(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.UpdateSiteStats(statsPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateSiteStatsAsync(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.UpdateSiteStatsAsync(statsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteStatsSite(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.DeleteStatsSite(statsPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteStatsSiteAsync(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.DeleteStatsSiteAsync(statsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatSiteInfoPDto GetStatsSiteInfo(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.GetStatsSiteInfo(statsPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatSiteInfoPDto> GetStatsSiteInfoAsync(BRARENEX.Common.Provisioning.Dtos.WebStatPDto statsPDto)
        {
            return base.Channel.GetStatsSiteInfoAsync(statsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BRARENEX.Common.Provisioning.Dtos.BandwidthFolerManagerPDto folderManager)
        {
            return base.Channel.ParseForUsedBandwidthEx(folderManager);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.BandwidthFolerManagerPDto> ParseForUsedBandwidthExAsync(BRARENEX.Common.Provisioning.Dtos.BandwidthFolerManagerPDto folderManager)
        {
            return base.Channel.ParseForUsedBandwidthExAsync(folderManager);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebsiteExistencePDto WebsiteExists(BRARENEX.Common.Provisioning.Dtos.WebsiteExistencePDto inputPDto)
        {
            return base.Channel.WebsiteExists(inputPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebsiteExistencePDto> WebsiteExistsAsync(BRARENEX.Common.Provisioning.Dtos.WebsiteExistencePDto inputPDto)
        {
            return base.Channel.WebsiteExistsAsync(inputPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.AnonymousUserExistencePDto CheckAnonymousUserExistence(BRARENEX.Common.Provisioning.Dtos.AnonymousUserExistencePDto inputPDto)
        {
            return base.Channel.CheckAnonymousUserExistence(inputPDto);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.AnonymousUserExistencePDto> CheckAnonymousUserExistenceAsync(BRARENEX.Common.Provisioning.Dtos.AnonymousUserExistencePDto inputPDto)
        {
            return base.Channel.CheckAnonymousUserExistenceAsync(inputPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.WebsiteCreationStatusPDto CreateCompleteWebsite(BRARENEX.Common.Provisioning.Dtos.WebsitePDto website, BRARENEX.Common.Provisioning.Dtos.WebsiteCreationInputPDto input)
        {
            return base.Channel.CreateCompleteWebsite(website, input);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.WebsiteCreationStatusPDto> CreateCompleteWebsiteAsync(BRARENEX.Common.Provisioning.Dtos.WebsitePDto website, BRARENEX.Common.Provisioning.Dtos.WebsiteCreationInputPDto input)
        {
            return base.Channel.CreateCompleteWebsiteAsync(website, input);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto InstallCertificate(BRARENEX.Common.Provisioning.Dtos.DedicatedSslPDto dedicatedSsl)
        {
            return base.Channel.InstallCertificate(dedicatedSsl);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> InstallCertificateAsync(BRARENEX.Common.Provisioning.Dtos.DedicatedSslPDto dedicatedSsl)
        {
            return base.Channel.InstallCertificateAsync(dedicatedSsl);
        }

        public BRARENEX.Common.Provisioning.Dtos.GenerateCsrPDto CreateCsr(BRARENEX.Common.Provisioning.Dtos.GenerateCsrPDto sslHelper)
        {
            return base.Channel.CreateCsr(sslHelper);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.GenerateCsrPDto> CreateCsrAsync(BRARENEX.Common.Provisioning.Dtos.GenerateCsrPDto sslHelper)
        {
            return base.Channel.CreateCsrAsync(sslHelper);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UnInstallCertificate(BRARENEX.Common.Provisioning.Dtos.DedicatedSslPDto sslHelper)
        {
            return base.Channel.UnInstallCertificate(sslHelper);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UnInstallCertificateAsync(BRARENEX.Common.Provisioning.Dtos.DedicatedSslPDto sslHelper)
        {
            return base.Channel.UnInstallCertificateAsync(sslHelper);
        }

        public BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupWebServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxWebsitesPDto input)
        {
            return base.Channel.RbxBackupWebServer(input);
        }

        public Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupWebServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxWebsitesPDto input)
        {
            return base.Channel.RbxBackupWebServerAsync(input);
        }
    }
}
