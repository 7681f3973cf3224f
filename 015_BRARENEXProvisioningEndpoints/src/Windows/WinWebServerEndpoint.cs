/*
 * Exposes web server provisioning for a Windows host by relaying calls to a remote agent over one
 * WCF client. ConnectTo has to run first. It builds the client from the service detail, and every
 * relaying method reads that shared field, so a relayed call made before ConnectTo throws a
 * NullReferenceException. A few members answer null and never touch the client. EditCronJob is the
 * only member that makes two agent calls, an add and a delete, in an order that depends on whether
 * the command changes. Dispose closes the client while it is still open.
 */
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
    /// Windows implementation of the endpoint: each operation is sent to the web server agent
    /// through its WCF client, and the agent's answer is returned as it comes. Members the Windows
    /// agent has no operation for (server settings, Linux-only features) return null.
    /// </summary>
    public class WinWebServerEndpoint : IWebServerEndpoint, IDisposable
    {
        /// <summary>
        /// ConnectTo is the only member that assigns this field. Every relaying method and Dispose
        /// read it, so its state is shared across all calls on one instance.
        /// </summary>
        WebServerService.WebServerServiceClient _proxyClient;
        #region Public Methods

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            // The address is the host address and the service path constant joined by plain
            // concatenation. No separator is added, so the two parts must already fit together as
            // one URI. EndpointAddress throws on a result that is not a valid absolute URI.
            _proxyClient = new WebServerService.WebServerServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.WebServerEndpointService));
        }

        /// <summary>
        /// Like the members below, this passes the argument unchanged and returns the client's
        /// reply. Any exception the WCF call raises, such as a communication or timeout failure, is
        /// not caught here and reaches the caller.
        /// </summary>
        public UserPermissionsPDto GetAclPermissions(string folderPath)
        {
            return _proxyClient.GetAclPermissions(folderPath);
        }

        public SystemUsersPDto ListSystemUsers(string dcName)
        {
            return _proxyClient.ListSystemUsers(dcName);
        }

        public WebsiteListPDto GetAllWebsites(WebsitePDto website)
        {
            return _proxyClient.GetAllWebsites(website);
        }

        public ServerGarvarenPDto GetServerIpList(ServerIpPDto serverIpDto)
        {
            return _proxyClient.GetServerIpList(serverIpDto);
        }

        public ServerWebsitesPDto GetServerWebsites(string webserverConfigFile)
        {
            return _proxyClient.GetServerWebsites();
        }

        public DomainControllersPDto GetDomainControllers()
        {
            return _proxyClient.GetDomainControllers();
        }
        
        public StatusPDto CreateWebsite(WebsitePDto websitePDto)
        {
            return _proxyClient.CreateWebsite(websitePDto);
        }

        public StatusPDto RestoreDefault(WebsitePDto websitePDto)
        {
            return _proxyClient.RestoreDefault(websitePDto);
        }

        public AnonymousUserPDto CreateSiteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {
            return _proxyClient.CreateSiteAnonymousUser(anonymousUserPDto);
        }

        public StatusPDto ChangeUserPassword(AnonymousUserPDto anonymousUserPDto)
        {
            return _proxyClient.ChangeUserPassword(anonymousUserPDto);
        }

        public StatusPDto AddHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            return _proxyClient.AddHostHeader(hostHeaderPDto);
        }

        public StatusPDto RemoveHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            return _proxyClient.RemoveHostHeader(hostHeaderPDto);
        }

        public HostHeadersPDto GetHostHeaders(HostHeaderPDto hostHeaderPDto)
        {
            return _proxyClient.GetHostHeaders(hostHeaderPDto);
        }

        public StatusPDto SetSiteInfo(WebsitePDto websitePDto)
        {
            return _proxyClient.SetSiteInfo(websitePDto);
        }

        public WebsiteStatePDto GetSiteStatus(WebsiteStatePDto websiteStatePDto)
        {
            return _proxyClient.GetSiteStatus(websiteStatePDto);
        }

        public WebsitePDto GetSiteInfo(WebsitePDto websitePDto)
        {
            return _proxyClient.GetSiteInfo(websitePDto);
        }

        public CustomErrorsPDto GetCustomErrors(CustomErrorPDto customErrorPDto)
        {
            return _proxyClient.GetCustomErrors(customErrorPDto);
        }
        
        public StatusPDto UpdateCustomErrors(CustomErrorPDto customErrorPDto)
        {
            return _proxyClient.UpdateCustomErrors(customErrorPDto);
        }

        public FrameworkVersionsPDto GetFrameworkVersions()
        {
            return _proxyClient.GetFrameworkVersions();
        }

        public StatusPDto StartSite(WebsitePDto websitePDto)
        {
            return _proxyClient.StartSite(websitePDto);
        }

        public StatusPDto StopSite(WebsitePDto websitePDto)
        {
            return _proxyClient.StopSite(websitePDto);
        }

        public StatusPDto RecycleApplicationPool(WebsitePDto websitePDto)
        {
            return _proxyClient.RecycleApplicationPool(websitePDto);
        }
        
        public StatusPDto CreateVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.CreateVirtualDirectory(virtualDirectory);
        }
        
        public StatusPDto DeleteVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.DeleteVirtualDirectory(virtualDirectory);
        }
        
        public VirtualDirectoryPDto VirtualDirectoryExists(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.VirtualDirectoryExists(virtualDirectory);
        }

        public VirtualDirectoryPDto GetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.GetVirtualDirectoryInfo(virtualDirectory);
        }

        public StatusPDto SetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.SetVirtualDirectoryInfo(virtualDirectory);
        }

        public VirtualDirectoriesPDto GetVirtualDirectoryList(VirtualDirectoryPDto virtualDirectory)
        {
            return _proxyClient.GetVirtualDirectoryList(virtualDirectory);
        }
        
        /// <summary>
        /// The request and reply types differ: one ApplicationPoolWithVDPDto goes in and an
        /// ApplicationPoolsWithVDPDto comes back.
        /// </summary>
        public ApplicationPoolsWithVDPDto GetApplicationPoolList(ApplicationPoolWithVDPDto appPooldto)
        {
            return _proxyClient.GetApplicationPoolList(appPooldto);
        }
        
        public StatusPDto SetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            return _proxyClient.SetApplicationPoolInfo(appPoolPDto);
        }

        public ApplicationPoolPDto GetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            return _proxyClient.GetApplicationPoolInfo(appPoolPDto);
        }

        public ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName)
        {
            return _proxyClient.GetApplicationPoolProcessInfo(appPoolName);
        }
        
        public StatusPDto DotNetInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.DotNetInstall(scriptingPDto);
        }

        public StatusPDto DotNetUnInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.DotNetUnInstall(scriptingPDto);
        }
        
        public DotNetInstalledVersionsPDto GetInstalledDotnetVersion(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.GetInstalledDotnetVersion(scriptingPDto);
        }
        
        public StatusPDto PhpInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.PhpInstall(scriptingPDto);
        }

        public StatusPDto PhpUnInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.PhpUnInstall(scriptingPDto);
        }
        
        public StatusPDto ColdFusionInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.ColdFusionInstall(scriptingPDto);
        }

        public StatusPDto ColdFusionUnInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.ColdFusionUnInstall(scriptingPDto);
        }
        
        public ScriptingStatusPDto IsColdFusionInstalled(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.IsColdFusionInstalled(scriptingPDto);
        }

        public StatusPDto PerlInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.PerlInstall(scriptingPDto);
        }
        
        public StatusPDto PerlUnInstall(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.PerlUnInstall(scriptingPDto);
        }
        
        public ScriptingStatusPDto IsPerlInstalled(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.IsPerlInstalled(scriptingPDto);
        }
        
        public StatusPDto AddIsaApiFilter(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.AddIsaApiFilter(scriptingPDto);
        }

        public StatusPDto RemoveIsaApiFilter(ScriptingPDto scriptingPDto)
        {
            return _proxyClient.RemoveIsaApiFilter(scriptingPDto);
        }

        /// <summary>
        /// Creating and deleting a pool are separate agent calls. Nothing here checks for an
        /// existing pool before a create, so duplicates are left to the agent's reply.
        /// </summary>
        public StatusPDto CreateApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            return _proxyClient.CreateApplicationPool(appPoolPDto);
        }

        public StatusPDto DeleteApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            return _proxyClient.DeleteApplicationPool(appPoolPDto);
        }

        public StatusPDto DeleteWebsite(WebsitePDto websitePDto)
        {
            return _proxyClient.DeleteWebsite(websitePDto);
        }
        public StatusPDto DeleteAnonymousUser(AnonymousUserPDto anonymousUserPDto)
        {
            return _proxyClient.DeleteAnonymousUser(anonymousUserPDto);
        }
        
        public StatusPDto SetPermissions(FolderSecurityPDto folderSecurity)
        {
            return _proxyClient.SetPermissions(folderSecurity);
        }
        public StatusPDto CreateStatsSite(WebStatPDto statsPDto)
        {
            return _proxyClient.CreateStatsSite(statsPDto);
        }

        public StatusPDto UpdateSiteStats(WebStatPDto statsPDto)
        {
            return _proxyClient.UpdateSiteStats(statsPDto);
        }

        public StatusPDto DeleteStatsSite(WebStatPDto statsPDto)
        {
            return _proxyClient.DeleteStatsSite(statsPDto);
        }

        public StatSiteInfoPDto GetStatsSiteInfo(WebStatPDto statsPDto)
        {
            return _proxyClient.GetStatsSiteInfo(statsPDto);
        }
        
        /// <summary>
        /// The same BandwidthFolerManagerPDto type serves as both request and reply. Callers read
        /// the result from the returned object.
        /// </summary>
        public BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BandwidthFolerManagerPDto folderManager)
        {
            return _proxyClient.ParseForUsedBandwidthEx(folderManager);
        }

        /// <summary>
        /// WebsiteExists and CheckAnonymousUserExistence take an existence PDto and return one of
        /// the same type, so the answer is read from the returned object and not from the argument.
        /// </summary>
        public WebsiteExistencePDto WebsiteExists(WebsiteExistencePDto inputPDto)
        {
            return _proxyClient.WebsiteExists(inputPDto);
        }
        public AnonymousUserExistencePDto CheckAnonymousUserExistence(AnonymousUserExistencePDto inputPDto)
        {
            return _proxyClient.CheckAnonymousUserExistence(inputPDto);
        }

        /// <summary>
        /// This returns null without using the client, so it works even before ConnectTo. A caller
        /// that reads IsSucceed on the result has to test for null first, the same check
        /// EditCronJob makes on the agent's replies.
        /// </summary>
        public StatusPDto InstallSsl(VirtualDirectoryPDto sslVirDir)
        {
            return null;
            
        }

        public StatusPDto UnInstallSsl(VirtualDirectoryPDto sslVirDir)
        {
            return null;
           
        }

        /// <summary>
        /// Webmail enabling and disabling have no agent call either. Both always return null,
        /// whatever the input.
        /// </summary>
        public StatusPDto EnableWebmail(WebMailPDto inputPDto)
        {
            return null;
           
        }

        public StatusPDto DisableWebmail(WebMailPDto inputPDto)
        {
            return null;
            
        }

        /// <summary>
        /// Both web server settings members return null without contacting the agent, so a
        /// WebserverSettingsPDto is never read or saved here.
        /// </summary>
        public WebserverSettingsPDto GetWebServerInfo(WebserverSettingsPDto wsSettingsPDto)
        {
            return null;
           
        }

        public StatusPDto SaveWebServerSettings(WebserverSettingsPDto inputDto)
        {
            return null;
           
        }
        
        /// <summary>
        /// The add and delete are plain relays. EditCronJob composes these same two client calls to
        /// change a job.
        /// </summary>
        public StatusPDto AddCronJob(CronJobPDto inputPDto)
        {
            return _proxyClient.AddCronJob(inputPDto);
            
        }

        public StatusPDto DeleteCronJob(CronJobPDto inputPDto)
        {
            return _proxyClient.DeleteCronJob(inputPDto);
           
        }

        /// <summary>
        /// The agent keeps a website's cron jobs by their command and has no edit of its own: the job under the old
        /// command gives way to the one given. A new command is added first, so that one the agent refuses leaves the
        /// old job as it was.
        /// </summary>
        public StatusPDto EditCronJob(CronJobPDto inputPDto)
        {
            // The old job keeps the website name, path and user of the new one, so only the
            // command can differ between the two. When OldCJCommand is null, the old command falls
            // back to CJCommand. For example, an edit that sets only CJCommand = "b" builds an old
            // job with command "b" and takes the branch below.
            var old = new CronJobPDto { WebsiteName = inputPDto.WebsiteName, WebsitePath = inputPDto.WebsitePath, UserName = inputPDto.UserName, CJCommand = inputPDto.OldCJCommand ?? inputPDto.CJCommand };
            // An unchanged command means the old and new job share one command. The old job is
            // therefore removed before the new one is added, instead of adding first.
            if (old.CJCommand == inputPDto.CJCommand)
            {
                var deleted = _proxyClient.DeleteCronJob(old);
                // The add runs only when the deletion reply is non-null and IsSucceed is true.
                // Otherwise that deletion reply is returned as is, which may be null. On the
                // success path the caller receives the add's status, not the deletion's.
                return deleted != null && deleted.IsSucceed ? _proxyClient.AddCronJob(inputPDto) : deleted;
            }
            // For a changed command, say OldCJCommand "a" and CJCommand "b", this adds the job
            // under "b" first.
            var added = _proxyClient.AddCronJob(inputPDto);
            // The job under "a" is deleted only after a non-null, succeeded add. The delete's
            // status then becomes the result. A null or failed add reply is returned unchanged,
            // and no delete is sent.
            return added != null && added.IsSucceed ? _proxyClient.DeleteCronJob(old) : added;
        }
        
        /// <summary>
        /// Both arguments go to the agent in one call, and its WebsiteCreationStatusPDto is
        /// returned without inspection.
        /// </summary>
        public WebsiteCreationStatusPDto CreateCompleteWebsite(WebsitePDto website, WebsiteCreationInputPDto input)
        {
            return _proxyClient.CreateCompleteWebsite(website, input);
        }
        /// <summary>
        /// The backup reply is an RbxErrorsPDto taken straight from the agent. Nothing here reads
        /// or filters it.
        /// </summary>
        public RbxErrorsPDto RbxBackupWebServer(RbxWebsitesPDto input)
        {
            return _proxyClient.RbxBackupWebServer(input);
        }

        /// <summary>
        /// Certificate install and uninstall both take a DedicatedSslPDto and call the agent,
        /// unlike InstallSsl and UnInstallSsl above, which return null.
        /// </summary>
        public StatusPDto InstallCertificate(DedicatedSslPDto dedicatedSsl)
        {
            return _proxyClient.InstallCertificate(dedicatedSsl);
        }

        /// <summary>
        /// The CSR request and its reply share the GenerateCsrPDto type. The reply is the object
        /// the agent sends back.
        /// </summary>
        public GenerateCsrPDto CreateCsr(GenerateCsrPDto sslHelper)
        {
            return _proxyClient.CreateCsr(sslHelper);
        }
        public StatusPDto UnInstallCertificate(DedicatedSslPDto sslHelper)
        {
            return _proxyClient.UnInstallCertificate(sslHelper);
        }

        #endregion
        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // A client that is already closed is skipped, so Dispose can run more than once. A
                // client that was never created, because ConnectTo was not called, is skipped as
                // well.
                if (_proxyClient != null && _proxyClient.State != CommunicationState.Closed)
                {
                    // Close on a client in the Faulted state throws in WCF. The catch below drops
                    // that exception and any other, so Dispose does not throw from here and the
                    // client may be left unclosed.
                    _proxyClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        

       
    }
}
