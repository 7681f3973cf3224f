/*
 * Declares the set of web server operations a caller can request: sites, host headers, virtual
 * directories, application pools, scripting runtimes, SSL, statistics sites, webmail, cron jobs
 * and Rbx backups. ConnectTo is the only member that receives a ServiceDetailDto; the other
 * members take a request DTO or a plain string. Most members return either a StatusPDto or a
 * result DTO. Because the interface extends IDisposable, callers should dispose an instance when
 * they are done with it, for example through a using block.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Common.Provisioning.Dtos.WebServer;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IWebServerEndpoint: IDisposable
    {
        /// <summary>
        /// None of the other members takes a ServiceDetailDto.
        /// </summary>
        void ConnectTo(ServiceDetailDto serviceDetail);

        #region CommonWebSite/Directory methods

        /// <summary>
        /// Unlike most members, this takes a bare folder path string instead of a request DTO.
        /// </summary>
        UserPermissionsPDto GetAclPermissions(string folderPath);

        /// <summary>
        /// Takes the domain controller name as a plain string, which GetDomainControllers can
        /// supply.
        /// </summary>
        SystemUsersPDto ListSystemUsers(string dcName);

        #endregion

        #region WebSite methods

        /// <summary>
        /// Takes a WebsitePDto as input, but returns the list as a WebsiteListPDto.
        /// </summary>
        WebsiteListPDto GetAllWebsites(WebsitePDto website);

        ServerGarvarenPDto GetServerIpList(ServerIpPDto serverIpDto);

        ServerWebsitesPDto GetServerWebsites(string webserverConfigFile);

        DomainControllersPDto GetDomainControllers();

        /// <summary>
        /// Like most mutating members here, this reports its result only as a StatusPDto, not as an
        /// updated WebsitePDto.
        /// </summary>
        StatusPDto CreateWebsite(WebsitePDto websitePDto);

        StatusPDto RestoreDefault(WebsitePDto websitePDto);

        AnonymousUserPDto CreateSiteAnonymousUser(AnonymousUserPDto anonymousUserPDto);

        StatusPDto ChangeUserPassword(AnonymousUserPDto anonymousUserPDto);

        StatusPDto AddHostHeader(HostHeaderPDto hostHeaderPDto);

        StatusPDto RemoveHostHeader(HostHeaderPDto hostHeaderPDto);

        HostHeadersPDto GetHostHeaders(HostHeaderPDto hostHeaderPDto);

        StatusPDto SetSiteInfo(WebsitePDto websitePDto);

        /// <summary>
        /// The same DTO type is used for both the request and the response.
        /// </summary>
        WebsiteStatePDto GetSiteStatus(WebsiteStatePDto websiteStatePDto);

        WebsitePDto GetSiteInfo(WebsitePDto websitePDto);

        CustomErrorsPDto GetCustomErrors(CustomErrorPDto customErrorPDto);

        StatusPDto UpdateCustomErrors(CustomErrorPDto customErrorPDto);

        FrameworkVersionsPDto GetFrameworkVersions();

        StatusPDto StartSite(WebsitePDto websitePDto);

        StatusPDto StopSite(WebsitePDto websitePDto);

        StatusPDto RecycleApplicationPool(WebsitePDto websitePDto);

        StatusPDto CreateVirtualDirectory(VirtualDirectoryPDto virtualDirectory);

        StatusPDto DeleteVirtualDirectory(VirtualDirectoryPDto virtualDirectory);

        /// <summary>
        /// Returns a VirtualDirectoryPDto, not a bool, so the existence answer is carried inside
        /// that DTO.
        /// </summary>
        VirtualDirectoryPDto VirtualDirectoryExists(VirtualDirectoryPDto virtualDirectory);

        VirtualDirectoryPDto GetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory);

        StatusPDto SetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory);

        VirtualDirectoriesPDto GetVirtualDirectoryList(VirtualDirectoryPDto virtualDirectory);

        StatusPDto SetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto);

        ApplicationPoolPDto GetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto);

        /// <summary>
        /// Identifies the pool by a plain name string, unlike the other application pool members,
        /// which take an ApplicationPoolPDto.
        /// </summary>
        ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName);

        ApplicationPoolsWithVDPDto GetApplicationPoolList(ApplicationPoolWithVDPDto appPooldto);

        StatusPDto DotNetInstall(ScriptingPDto scriptingPDto);

        StatusPDto DotNetUnInstall(ScriptingPDto scriptingPDto);

        DotNetInstalledVersionsPDto GetInstalledDotnetVersion(ScriptingPDto scriptingPDto);

        StatusPDto PhpInstall(ScriptingPDto scriptingPDto);

        StatusPDto PhpUnInstall(ScriptingPDto scriptingPDto);

        StatusPDto ColdFusionInstall(ScriptingPDto scriptingPDto);

        StatusPDto ColdFusionUnInstall(ScriptingPDto scriptingPDto);

        ScriptingStatusPDto IsColdFusionInstalled(ScriptingPDto scriptingPDto);

        StatusPDto PerlInstall(ScriptingPDto scriptingPDto);

        StatusPDto PerlUnInstall(ScriptingPDto scriptingPDto);

        ScriptingStatusPDto IsPerlInstalled(ScriptingPDto scriptingPDto);

        StatusPDto AddIsaApiFilter(ScriptingPDto scriptingPDto);

        StatusPDto RemoveIsaApiFilter(ScriptingPDto scriptingPDto);

        StatusPDto CreateApplicationPool(ApplicationPoolPDto appPoolPDto);

        StatusPDto DeleteApplicationPool(ApplicationPoolPDto appPoolPDto);

        StatusPDto DeleteWebsite(WebsitePDto websitePDto);

        StatusPDto DeleteAnonymousUser(AnonymousUserPDto anonymousUserPDto);

        /// <summary>
        /// The parameter type comes from the FtpServer DTO namespace, not from the WebServer
        /// namespace used by the other members.
        /// </summary>
        StatusPDto SetPermissions(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity);

        StatusPDto CreateStatsSite(WebStatPDto statsPDto);

        StatusPDto UpdateSiteStats(WebStatPDto statsPDto);

        StatusPDto DeleteStatsSite(WebStatPDto statsPDto);

        StatSiteInfoPDto GetStatsSiteInfo(WebStatPDto statsPDto);

        /// <summary>
        /// Takes and returns the same DTO type, so the result comes back in that type.
        /// </summary>
        BandwidthFolerManagerPDto ParseForUsedBandwidthEx(BandwidthFolerManagerPDto folderManager);

        /// <summary>
        /// Takes and returns a WebsiteExistencePDto, unlike the VirtualDirectoryExists member,
        /// which uses VirtualDirectoryPDto.
        /// </summary>
        WebsiteExistencePDto WebsiteExists(WebsiteExistencePDto inputPDto);

        AnonymousUserExistencePDto CheckAnonymousUserExistence(AnonymousUserExistencePDto inputPDto);

        StatusPDto InstallSsl(VirtualDirectoryPDto sslVirDir);

        StatusPDto UnInstallSsl(VirtualDirectoryPDto sslVirDir);

        GenerateCsrPDto CreateCsr(GenerateCsrPDto sslHelper);

        StatusPDto InstallCertificate(DedicatedSslPDto dedicatedSsl);

        StatusPDto UnInstallCertificate(DedicatedSslPDto sslHelper);

        StatusPDto EnableWebmail(WebMailPDto inputPDto);

        StatusPDto DisableWebmail(WebMailPDto inputPDto);

        WebserverSettingsPDto GetWebServerInfo(WebserverSettingsPDto wsSettingsPDto);

        StatusPDto SaveWebServerSettings(WebserverSettingsPDto inputDto);

        StatusPDto AddCronJob(CronJobPDto inputPDto);

        StatusPDto DeleteCronJob(CronJobPDto inputPDto);

        StatusPDto EditCronJob(CronJobPDto inputPDto);

        /// <summary>
        /// The only member with two parameters, and it returns a WebsiteCreationStatusPDto instead
        /// of a plain StatusPDto.
        /// </summary>
        WebsiteCreationStatusPDto CreateCompleteWebsite(WebsitePDto website, WebsiteCreationInputPDto input);
        #endregion

        #region Rbx Methods

        /// <summary>
        /// Takes a set of websites as an RbxWebsitesPDto and returns an RbxErrorsPDto instead of a
        /// StatusPDto.
        /// </summary>
        RbxErrorsPDto RbxBackupWebServer(RbxWebsitesPDto input);

        #endregion
    }
}
