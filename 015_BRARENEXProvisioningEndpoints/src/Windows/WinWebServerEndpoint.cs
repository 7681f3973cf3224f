using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Common.Provisioning.Dtos.WebServer;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;



namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Implements the web server endpoint contract, but every member returns null or does nothing.
    /// Callers that dereference a result, such as reading a status field, will get a
    /// NullReferenceException, so null must be treated as "no result" rather than as success or
    /// failure.
    /// </summary>
    public class WinWebServerEndpoint : IWebServerEndpoint, IDisposable
    {
        WebServerService.WebServerServiceClient _proxyClient;
        #region Public Methods

        /// <summary>
        /// Stores nothing and opens no connection. Calling it any number of times, or with a null
        /// argument, has no effect, and later calls behave the same whether or not it ran.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// Returns null for any path, including an empty or null path. No ACL is read.
        /// </summary>
        public UserPermissionsPDto GetAclPermissions(string folderPath)
        {
            return null;
            
        }

        /// <summary>
        /// Returns null for any domain controller name.
        /// </summary>
        public SystemUsersPDto ListSystemUsers(string dcName)
        {
            return null;
        }

        public WebsiteListPDto GetAllWebsites(WebsitePDto website)
        {
            return null;
           
        }

        public ServerGarvarenPDto GetServerIpList(ServerIpPDto serverIpDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null. The configuration file path is never opened.
        /// </summary>
        public ServerWebsitesPDto GetServerWebsites(string webserverConfigFile)
        {
            return null;
            
        }

        public DomainControllersPDto GetDomainControllers()
        {
            return null;
        }
        
        /// <summary>
        /// Returns null, not a status. No site is created on the server.
        /// </summary>
        public StatusPDto CreateWebsite(WebsitePDto websitePDto)
        {
            return null;
        }

        public StatusPDto RestoreDefault(WebsitePDto websitePDto)
        {
            return null;
            
        }

        /// <summary>
        /// Returns null instead of the created user. No account is made, and no password is passed
        /// back.
        /// </summary>
        public AnonymousUserPDto CreateSiteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {
            return null;
        }

        public StatusPDto ChangeUserPassword(AnonymousUserPDto anonymousUserPDto)
        {
            return null;
           
        }

        public StatusPDto AddHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            return null;
        }

        public StatusPDto RemoveHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            return null;
            
        }

        public HostHeadersPDto GetHostHeaders(HostHeaderPDto hostHeaderPDto)
        {
            return null;
        }

        public StatusPDto SetSiteInfo(WebsitePDto websitePDto)
        {
            return null;
           
        }

        public WebsiteStatePDto GetSiteStatus(WebsiteStatePDto websiteStatePDto)
        {
            return null;
        }

        public WebsitePDto GetSiteInfo(WebsitePDto websitePDto)
        {
            return null;
        }

        public CustomErrorsPDto GetCustomErrors(CustomErrorPDto customErrorPDto)
        {
            return null;
        }
        
        public StatusPDto UpdateCustomErrors(CustomErrorPDto customErrorPDto)
        {
            return null;
        }

        public FrameworkVersionsPDto GetFrameworkVersions()
        {
            return null;
        }

        public StatusPDto StartSite(WebsitePDto websitePDto)
        {
            return null;
        }

        public StatusPDto StopSite(WebsitePDto websitePDto)
        {
            return null;

        }

        public StatusPDto RecycleApplicationPool(WebsitePDto websitePDto)
        {
            return null;

        }
        
        public StatusPDto CreateVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            return null;

        }
        
        public StatusPDto DeleteVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            return null;

        }
        
        /// <summary>
        /// Returns null, which a caller checking existence must not read as "directory missing".
        /// </summary>
        public VirtualDirectoryPDto VirtualDirectoryExists(VirtualDirectoryPDto virtualDirectory)
        {
            return null;
        }

        public VirtualDirectoryPDto GetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            return null;

        }

        public StatusPDto SetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            return null;
           
        }

        public VirtualDirectoriesPDto GetVirtualDirectoryList(VirtualDirectoryPDto virtualDirectory)
        {
            return null;
        }
        
        public ApplicationPoolsWithVDPDto GetApplicationPoolList(ApplicationPoolWithVDPDto appPooldto)
        {
            return null;
           
        }
        
        public StatusPDto SetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            return null;
           
        }

        public ApplicationPoolPDto GetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            return null;
        }

        public ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName)
        {
            return null;
        }
        
        public StatusPDto DotNetInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }

        public StatusPDto DotNetUnInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }
        
        public DotNetInstalledVersionsPDto GetInstalledDotnetVersion(ScriptingPDto scriptingPDto)
        {
            return null;
            
        }
        
        public StatusPDto PhpInstall(ScriptingPDto scriptingPDto)
        {
            return null;
            
        }

        public StatusPDto PhpUnInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }
        
        public StatusPDto ColdFusionInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }

        public StatusPDto ColdFusionUnInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }
        
        /// <summary>
        /// Returns null, not a status saying ColdFusion is absent. Install decisions based on this
        /// check get no answer either way.
        /// </summary>
        public ScriptingStatusPDto IsColdFusionInstalled(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }

        public StatusPDto PerlInstall(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }
        
        public StatusPDto PerlUnInstall(ScriptingPDto scriptingPDto)
        {
            return null;
            
        }
        
        /// <summary>
        /// Returns null, not a status saying Perl is absent.
        /// </summary>
        public ScriptingStatusPDto IsPerlInstalled(ScriptingPDto scriptingPDto)
        {
            return null;
           
        }
        
        public StatusPDto AddIsaApiFilter(ScriptingPDto scriptingPDto)
        {
            return null;
            
        }

        public StatusPDto RemoveIsaApiFilter(ScriptingPDto scriptingPDto)
        {
            return null;
            
        }

        public StatusPDto CreateApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            return null;

        }

        public StatusPDto DeleteApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            return null;
            
        }

        /// <summary>
        /// Returns null. No site, pool or directory is removed.
        /// </summary>
        public StatusPDto DeleteWebsite(WebsitePDto websitePDto)
        {
            return null;
           
        }
        public StatusPDto DeleteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {
            return null;
            
        }
        
        /// <summary>
        /// Returns null. Folder ACLs are left unchanged.
        /// </summary>
        public StatusPDto SetPermissions(FolderSecurityPDto folderSecurity)
        {
            return null;
           
        }
        public StatusPDto CreateStatsSite(WebStatPDto statsPDto)
        {
            return null;
           
        }

        public StatusPDto UpdateSiteStats(WebStatPDto statsPDto)
        {
            return null;
            
        }

        public StatusPDto DeleteStatsSite(WebStatPDto statsPDto)
        {
            return null;
           
        }

        public StatSiteInfoPDto GetStatsSiteInfo(WebStatPDto statsPDto)
        {
            return null;
        }
        
        /// <summary>
        /// Hands back null, not the folder manager that was passed in. A caller that reuses the
        /// result in place of its input loses the input.
        /// </summary>
        public BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BandwidthFolerManagerPDto folderManager)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an existence result with a false flag. A caller must not treat the
        /// missing value as "site absent" before creating a site.
        /// </summary>
        public WebsiteExistencePDto WebsiteExists(WebsiteExistencePDto inputPDto)
        {
            return null;
           
        }
        /// <summary>
        /// Returns null rather than a negative existence result, just as WebsiteExists does.
        /// </summary>
        public AnonymousUserExistencePDto CheckAnonymousUserExistence(AnonymousUserExistencePDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null. The SSL binding on the virtual directory is left unchanged.
        /// </summary>
        public StatusPDto InstallSsl(VirtualDirectoryPDto sslVirDir)
        {
            return null;
            
        }

        public StatusPDto UnInstallSsl(VirtualDirectoryPDto sslVirDir)
        {
            return null;
           
        }

        public StatusPDto EnableWebmail(WebMailPDto inputPDto)
        {
            return null;
           
        }

        public StatusPDto DisableWebmail(WebMailPDto inputPDto)
        {
            return null;
            
        }

        public WebserverSettingsPDto GetWebServerInfo(WebserverSettingsPDto wsSettingsPDto)
        {
            return null;
           
        }

        public StatusPDto SaveWebServerSettings(WebserverSettingsPDto inputDto)
        {
            return null;
           
        }
        
        /// <summary>
        /// Returns null. No scheduled job is registered, so edits and deletes have nothing to act
        /// on.
        /// </summary>
        public StatusPDto AddCronJob(CronJobPDto inputPDto)
        {
            return null;
            
        }

        public StatusPDto DeleteCronJob(CronJobPDto inputPDto)
        {
            return null;
           
        }

        public StatusPDto EditCronJob(CronJobPDto inputPDto)
        {
            return null;
           
        }
        
        /// <summary>
        /// Returns null instead of a creation status, so a caller cannot tell which creation steps
        /// ran. Under this endpoint, none of them did.
        /// </summary>
        public WebsiteCreationStatusPDto CreateCompleteWebsite(WebsitePDto website, WebsiteCreationInputPDto input)
        {
            return null;
        }
        /// <summary>
        /// Returns null instead of an error list. A caller that reads an empty or missing error
        /// list as a successful backup would wrongly report success here.
        /// </summary>
        public RbxErrorsPDto RbxBackupWebServer(RbxWebsitesPDto input)
        {
            return null;
            
        }

        /// <summary>
        /// Returns null. No certificate is added to any store.
        /// </summary>
        public StatusPDto InstallCertificate(DedicatedSslPDto dedicatedSsl)
        {
            return null;
           
        }

        /// <summary>
        /// Returns null, so no CSR text is produced from the given request.
        /// </summary>
        public GenerateCsrPDto CreateCsr(GenerateCsrPDto sslHelper)
        {
            return null;
           

        }
        public StatusPDto UnInstallCertificate(DedicatedSslPDto sslHelper)
        {
            return null;
            
        }

        #endregion
        /// <summary>
        /// Releases nothing, so calling it more than once, or before ConnectTo, is harmless. The
        /// class still has to implement IDisposable, and callers may wrap it in a using block.
        /// </summary>
        public void Dispose()
        {

        }

        

       
    }
}
