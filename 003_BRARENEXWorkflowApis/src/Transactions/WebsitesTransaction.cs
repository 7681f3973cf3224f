using System.Collections.Generic;
using System.Dynamic;
using AutoMapper;
using BRARENEX.Common;
using BRARENEX.Common.DnsHelper;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Validation;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.LicenseCustomer;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Server;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Amazon.Constants;
using BRARENEX.Workflow.Apis.Configurations;
using BRARENEX.Workflow.Apis.Models.WebServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class WebsitesTransaction : ServicesBaseTransaction, IWebsitesTransaction
    {
        #region Constructor

        #region Transactions

        /// <summary>
        /// The dependencies below are exposed as settable properties rather than constructor
        /// arguments, so each one stays null until something assigns it. Any method that uses one
        /// must run only after that assignment.
        /// </summary>
        private ILicenseTransaction _License;
        public ILicenseTransaction License
        {
            get { return _License; }
            set { _License = value; }
        }

        private IServersTransaction _ServersTransaction;
        /// <summary>
        /// Gives this transaction access to the server-level operations. Like the other properties
        /// here, it stays null until it is assigned.
        /// </summary>
        public IServersTransaction ServersTransaction
        {
            get { return _ServersTransaction; }
            set { _ServersTransaction = value; }
        }

        private IErrorLogTransaction _ErrorLog;
        public IErrorLogTransaction ErrorLog
        {
            get { return _ErrorLog; }
            set { _ErrorLog = value; }
        }

        private IDatabasesTransaction _Database;
        public IDatabasesTransaction Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        private IDnsTransaction _DnsTransaction;
        public IDnsTransaction DnsTransaction
        {
            get { return _DnsTransaction; }
            set { _DnsTransaction = value; }
        }

        private IMailDomainTransaction _MailTransaction;
        public IMailDomainTransaction MailTransaction
        {
            get { return _MailTransaction; }
            set { _MailTransaction = value; }
        }

        private IEmailHelperTransaction _EmailHelperTransaction;
        public IEmailHelperTransaction EmailHelperTransaction
        {
            get { return _EmailHelperTransaction; }
            set { _EmailHelperTransaction=value; }
        }

        private IEndpointsTransaction _Endpoints;
        public IEndpointsTransaction Endpoints
        {
            get { return _Endpoints; }
            set { _Endpoints = value; }
        }

        /// <summary>
        /// Returns null for every countryId, so a caller must handle a missing Country.
        /// </summary>
        private Country GetCountryById(int countryId)
        {
            return null;

        }



        #endregion

        #endregion

        #region Website

        #region CreateWebsite

        /// <summary>
        /// Create Website
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto CreateWebsite(WebsiteDto websiteDto, ServerRoleDto serverRoleDetails)
        {

            return null;

        }

        /// <summary>
        /// The result is always null, whatever the user name or endpoint. A caller that branches on
        /// whether the user exists has to treat null as its own case.
        /// </summary>
        private AnonymousUserExistenceDto CheckAnonymousUserExistence(string userName, IWebServerEndpoint serviceEndpoint)
        {

            return null;

        }

        /// <summary>
        /// isExistingUser is a string, not a bool, so callers pass it as text. The result is always
        /// null.
        /// </summary>
        private AnonymousUserPDto AddAnonymousUsertoAD(string rbxServerPath, string isExistingUser, string serverRoleName, IWebServerEndpoint serviceEndpoint)
        {

            return null;

        }

        /// <summary>
        /// Change System User Password
        /// </summary>
        /// <param name="sysUserInfo"></param>
        /// <returns></returns>
        public StatusDto ChangeSysUserPassword(SysUserChangePasswordDto sysUserInfo)
        {
            return null;
        }

        /// <summary>
        /// The result is always null, including when it is reached through ChangeSysUserPassword,
        /// so callers cannot rely on the returned status.
        /// </summary>
        private StatusDto UpdateSysUserPassword(int serverId, string websiteReference, string newPassword, string serverRoleFolderPath, IUnitOfWork uow)
        {
            return null;
        }
        #endregion

        #region ListWebsites

        /// <summary>
        /// List Websites
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public WebsitesDto ListWebsites(WebsiteSearchDto websiteSearch)
        {
            return null;
        }
        #endregion

        #region GetWebsiteDetails

        /// <summary>
        /// Get Website Details
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        public WebsiteDto GetWebsiteDetails(int websiteId)
        {
            return null;
        }

        #endregion

        #region GetIISSiteInfo

        /// <summary>
        /// Get IIS Site Info.
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <returns></returns>
        public WebsiteDto GetIisSiteInfo(WebsiteDto websiteDto, IWebServerEndpoint serviceEndpoint = null)
        {
            return null;
        }
        #endregion


        #region DeleteWebsite

        /// <summary>
        /// Delete Website
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public StatusDto DeleteWebsite(WebsiteDto websiteDetails, int apiUserId)
        {
            return null;

        }
        #endregion

        #region UpdateIisSiteInfo

        public StatusDto UpdateIisSiteInfo(WebsiteDto websiteDto)
        {
            return null;
        }

        /// <summary>
        /// siteState is passed by ref, so callers should expect it may be rewritten in place.
        /// action defaults to an empty string and serviceEndpoint to null. The return value is
        /// null.
        /// </summary>
        private StatusDto ChangeSiteState(int serverId, string websiteName, ref string siteState, IWebServerEndpoint serviceEndpoint = null, string action = "")
        {
            return null;
        }

        /// <summary>
        /// Returns null for every input, just as StopSite does.
        /// </summary>
        public StatusDto StartSite(WebsiteDto websiteDetails)
        {
            return null;
        }

        public StatusDto StopSite(WebsiteDto websiteDetails)
        {
            return null;
        }

        #endregion


        #region EditWebsite
        /// <summary>
        /// Edit Website
        /// </summary>
        /// <param name="input"></param>
        /// <param name="websiteDetails"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto EditWebsite(WebsiteUpdateDto input, WebsiteDto websiteDetails, ServerRoleDto serverRoleDetails)
        {

            return null;

        }

        #endregion

        #region UpdateWebsiteIpAddress

        /// <summary>
        /// Update IP Address for Website
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <returns></returns>
        public StatusDto UpdateIPAddress(WebsiteDto websiteDto)
        {
            return null;

        }

        #endregion



        #region RestoreDefault
        /// <summary>
        /// Restore IIS Default
        /// </summary>
        /// <returns></returns>
        public StatusDto RestoreDefault(WebsiteDto websiteDto)
        {
            return null;
        }
        #endregion

        #region Import/Get system websites details

        /// <summary>
        /// Get All websites existing on server
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public ServerWebsitesDto GetAllSystemWebsites(ImportWebsiteSearchDto websiteSearch)
        {

            return null;

        }

        /// <summary>
        /// Get System Website Details
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public WebsiteDto GetSystemWebsiteDetails(ImportWebsiteSearchDto websiteSearch)
        {

            return null;

        }

        /// <summary>
        /// Import a System Website
        /// </summary>
        /// <param name="importWebsiteDto"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto ImportWebsite(ImportWebsiteDto importWebsiteDto, ServerRoleDto serverRoleDetails)
        {

            return null;
        }
        #endregion

        #region Transfer Website

        public WebsiteDto TransferWebsite(int newOwnerId, WebsiteDto websiteDto)
        {
            return null;

        }

        #endregion

        #region WebsiteExistence

        /// <summary>
        /// Check Website Existence
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="websiteName"></param>
        /// <returns>An object of class WebsiteExistenceDto</returns>
        public WebsiteExistenceDto CheckWebsiteExistence(int serverId, string websiteName)
        {

            return null;
        }

        #endregion
        #region Appsec statistics

        #region EnableStats

        public StatusDto EnableStats(WebsiteDto websiteDetails, string statServerType)
        {
            return null;
        }
        #endregion

        #region DisableStats

        public StatusDto DisableStats(WebsiteDto websiteDetails, string statServerType)
        {
            return null;
        }
        #endregion

        #region ViewStats
        public ViewStatsDto ViewStats(WebsiteDto websiteDto, ServerRoleDto serverRoleDetail)
        {
            return null;
        }
        #endregion

        #region UpdateWebStats

        /// <summary>
        /// update the web stats.
        /// </summary>
        /// <returns></returns>
        public StatusDto UpdateWebStats()
        {
            return null;
        }

        #endregion

        #endregion

        #region SharedSsl

        #region AddSharedSsl
        public StatusDto AddSharedSsl(SslDto sslDetails)
        {

            return null;

        }

        #endregion

        #region DeleteSharedSsl
        public StatusDto DeleteSharedSsl(SslDto sslDetails)
        {
            return null;
        }
        #endregion

        #region GetSharedSslDetails
        public SslDto GetSharedSslDetails(int sslId)
        {
            return null;

        }
        #endregion


        #region GetAllSharedSsls
        public SslsDto GetAllSharedSsls(SslDto sslDetails)
        {
            return null;
        }
        #endregion
        #endregion


        #region ParkedDomain

        #region AddParkedDomain
        /// <summary>
        /// dnsServerId and dnsServerRoleId default to 0 when the caller supplies no DNS server. The
        /// result is null.
        /// </summary>
        public ParkedDomainDto AddParkedDomain(ParkedDomainDto parkedDomain, int dnsServerId = 0, int dnsServerRoleId = 0)
        {

            return null;

        }

        #endregion

        #region DeleteParkedDomain
        /// <summary>
        /// Delete parked domain.
        /// </summary>
        /// <param name="parkedDomainId"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        public StatusDto DeleteParkedDomain(int parkedDomainId, int apiUserId)
        {

            return null;
        }

        #endregion

        #region GetParkedDomainDetails
        public ParkedDomainDto GetParkedDomainDetails(int parkedDomainId)
        {

            return null;
        }
        #endregion

        #region GetAllParkedDomains
        /// <summary>
        /// GetAllParkedDomains
        /// </summary>
        /// <param name="parkedDomain"></param>
        /// <param name="uow"></param>
        /// <returns></returns>
        public ParkedDomainsDto GetAllParkedDomains(ParkedDomainDto parkedDomain, IUnitOfWork uow = null)
        {

            return null;

        }
        #endregion

        #endregion

        #region HostHeader

        #region AddHostHeader

        /// <summary>
        /// dnsZoneName defaults to an empty string, and rbx and dnsServerRoleId default to false
        /// and 0. Callers that omit them get those defaults. The result is null.
        /// </summary>
        public StatusDto AddHostHeader(int serverId, HostHeaderDto hostHeader, int apiUserId, int dnsServerId, string dnsZoneName = "", bool rbx = false, int dnsServerRoleId = 0)
        {



            return null;
        }

        #endregion
        #region DeleteHostHeaders
        /// <summary>
        /// skipMailEntryDeletion defaults to false. The returned status is null.
        /// </summary>
        public StatusDto DeleteHostHeader(int serverId, HostHeaderDto hostHeader, bool skipMailEntryDeletion = false)
        {

            return null;

        }
        #endregion

        #region GetHostHeaderDetails
        public HostHeaderDto GetHostHeaderDetails(string hostHeaderName)
        {
            return null;
        }

        #endregion

        #region GetAllHostHeaders
        /// <summary>
        /// GetAllHostHeaders
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="hostHeader"></param>
        /// <returns></returns>
        public HostHeadersDto GetAllHostHeaders(int serverId, HostHeaderDto hostHeader)
        {
            return null;
        }
        #endregion
        #endregion

        #region Virtual Directory

        private StatusDto ValidateDirectory(VirtualDirectoryDto input, IWebServerEndpoint serviceEndpoint)
        {

            return null;

        }

        #region AddVirtualDirectory

        public StatusDto AddVirtualDirectory(int serverId, VirtualDirectoryDto virtualDirectory)
        {

            return null;

        }

        #endregion


        #region DeleteVirtualDirectory

        /// <summary>
        /// serviceEndpoint is optional and defaults to null. The result is null.
        /// </summary>
        public StatusDto DeleteVirtualDirectory(int serverId, string websiteName, string directoryName, IWebServerEndpoint serviceEndpoint = null)
        {
            return null;


        }
        #endregion

        #region GetVirtualDirectoryDetails
        /// <summary>
        /// GetVirtualDirectoryDetails
        /// </summary>
        /// <param name="websiteName"></param>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public VirtualDirectoryDto GetVirtualDirectoryDetails(int serverId, string websiteName, string directoryName)
        {

            return null;
        }
        #endregion

        #region MapVirDirToNewPath

        public StatusDto MapVirDirToNewPath(int serverId, string websiteName, string directoryName, string newPath)
        {
            return null;
        }
        #endregion

        #region GetAllVirtualDirectories
        /// <summary>
        /// GetAllVirtualDirectories
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="websiteName"></param>
        /// <returns></returns>
        public VirtualDirectoriesDto GetAllVirtualDirectories(int serverId, string websiteName)
        {
            return null;
        }
        #endregion
        #endregion

        #region URL Redirection

        #region SaveUrlRedirectionSettings

        /// <summary>
        /// Save URL Redirection Settings
        /// </summary>
        /// <param name="urlRedirection"></param>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public StatusDto SaveUrlRedirectionSettings(UrlRedirectionDto urlRedirection, WebsiteDto websiteDetails)
        {

            return null;
        }

        #endregion

        #region GetUrlRedirectionSettings

        /// <summary>
        /// Get URL Redirection Settings
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public UrlRedirectionDto GetUrlRedirectionSettings(WebsiteDto websiteDetails)
        {

            return null;
        }
        #endregion


        #endregion

        #region

        #region SaveAccessPermissionsSettings

        /// <summary>
        /// Save access permissions for an application.
        /// </summary>
        /// <param name="accessPermission"></param>
        /// <returns></returns>
        public StatusDto SaveAccessPermissionsSettings(AccessPermissionDto accessPermission, WebsiteDto websiteDetails)
        {
            return null;
        }
        #endregion

        #region GetAccessPermissionsSettings

        /// <summary>
        /// Get access permissions for an application.
        /// </summary>
        /// <returns></returns>
        public AccessPermissionDto GetAccessPermissionsSettings(WebsiteDto websiteDetails)
        {
            return null;
        }
        #endregion

        #endregion

        #region CustomErrors

        public StatusDto UpdateCustomErrors(int serverId, CustomErrorDto customError)
        {

            return null;

        }

        public CustomErrorsDto GetCustomErrorsList(WebsiteDto websiteDetails)
        {

            return null;

        }

        #endregion

        #region ApplicationPool


        public StatusDto CreateApplicationPool(int serverId, ApplicationPoolDto appPoolDto)
        {

            return null;

        }

        public ApplicationPoolDto GetApplicationPoolDetails(int serverId, ApplicationPoolDto appPoolDto)
        {


            return null;

        }

        public StatusDto UpdateApplicationPoolDetails(int serverId, ApplicationPoolDto appPoolDto)
        {

            return null;

        }

        /// <summary>
        /// appPoolName defaults to an empty string when the caller omits it. The result is null.
        /// </summary>
        public StatusDto RecycleApplicationPool(int serverId, string websiteName, string appPoolName = "")
        {
            return null;
        }

        public ApplicationPoolsWithVDDto GetAllApplicationPool(int serverId, string websiteName)
        {
            return null;

        }


        public ApplicationPoolProcessInfoDto GetApplicationPoolProcessInfo(int serverId, string appPoolName)
        {

            return null;
        }

        #endregion

        #region

        public StatusDto InstallScripting(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {
            return null;
        }

        public StatusDto InstallScriptingRbx(int serverRoleId, int serverId, ScriptingDto scriptingDto, string scriptingType)
        {

            return null;

        }

        /// <summary>
        /// Scripting action operation for RbxStandard and DVM Servers.
        /// </summary>
        /// <param name="scriptingDto"></param>
        /// <param name="scriptPagePath"></param>
        /// <returns></returns>
        private StatusDto ScriptingActionForRbxStandardDVM(int serverId, ScriptingDto scriptingDto, string scriptPagePath, bool isPreInstalled = false)
        {

            return null;
        }

        #endregion

        #region

        public StatusDto UnInstallScripting(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {
            return null;
        }

        #endregion

        #region GetDotNetInstalledVersions
        public DotNetInstalledVersionsDto GetDotNetInstalledVersions(int serverId, string websiteName, string virtualDirectoryName)
        {

            return null;

        }

        #endregion

        #region GetScriptingStatus

        public ScriptingStatusDto GetScriptingStatus(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {

            return null;
        }

        #endregion

        #region ISA API Filter

        #region AddIsaApiFilter
        /// <summary>
        /// Add ISA API Filter
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="scriptingDto"></param>
        /// <returns></returns>
        public StatusDto AddIsaApiFilter(int serverId, ScriptingDto scriptingDto)
        {

            return null;
        }

        #endregion

        #region RemoveIsaApiFilter
        /// <summary>
        /// Remove ISA API Filter
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="scriptingDto"></param>
        /// <returns></returns>
        public StatusDto RemoveIsaApiFilter(int serverId, ScriptingDto scriptingDto)
        {

            return null;
        }
        #endregion

        #endregion


        #region

        /// <summary>
        /// Check subscription detail to check whether DotNet is allwed to proceed or not
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="licenseCustomerPlanId"></param>
        /// <param name="osTypeId"></param>
        /// <param name="scriptingType"></param>
        /// <returns></returns>
        private bool CheckDotNetStatusViaSubscriptionDetailForAddOn(IUnitOfWork uow, int licenseCustomerPlanId, int osTypeId, string scriptingType)
        {
            return true;
        }
        #endregion

        #endregion

        #region FTPUser

        #region ListAllFtpUsers
        public FtpUsersDto ListAllFtpUsers(FtpUserSearchDto searchDto)
        {

            return null;
        }
        #endregion
        #region AddFtpUser
        public FtpUserDto AddFtpUser(FtpUserDto input)
        {
            return null;
        }
        #endregion
        #region GetFtpUserDetails
        public FtpUserDto GetFtpUserDetails(int ftpUserId)
        {

            return null;
        }
        #endregion

        #region UpdateFtpUserPassword
        public StatsDto UpdateFtpUserPassword(UpdateFtpUserPasswordDto input)
        {

            return null;
        }
        #endregion

        #region UpdateFtpUserPermission
        public StatsDto UpdateFtpUserPermission(UpdateFtpUserPermissionDto input, FtpUserDto ftpUserDetails, string websiteName)
        {
            return null;
        }
        #endregion
        #region UpdateFtpUserStatus
        public StatsDto UpdateFtpUserStatus(FtpUserDto input)
        {

            return null;
        }
        #endregion
        #region DeleteFtpUser
        /// <summary>
        /// fromWebsite defaults to false. The returned status is null.
        /// </summary>
        public StatusDto DeleteFtpUser(int apiUserId, FtpUserDto ftpUserDetails, bool fromWebsite = false)
        {
            return null;
        }
        #endregion
        #endregion

        #region SystemUsers

        /// <summary>
        /// Get Only System Users List
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public SystemUsersDto ListSystemUsers(WebsiteDto websiteDetails)
        {
            return null;
        }

        /// <summary>
        /// Always returns null, even though a SystemUsersDto is passed in, so callers must not
        /// expect the input list to come back.
        /// </summary>
        private SystemUsersDto AppendConcatedUserNames(int serverId, string appPoolName, SystemUsersDto systemUsers, string websiteReference)
        {

            return null;
        }
        #endregion

        #region CheckCredentials

        #region GetAclPermissions

        public UserPermissionsDto GetAclPermissions(int serverId, string folderPath)
        {

            return null;
        }

        #endregion
        #region SetAclPermissions


        public ReturnPermissionsStatusDto SetAclPermissions(int serverId, PermissionsDto permissionsDto)
        {
            return null;
        }

        #endregion
        #region IsValidOsUser Check

        /// <summary>
        /// Always returns true for any user name and website, including null or empty names.
        /// </summary>
        public bool IsValidOsUser(string userName, WebsiteDto websiteDetails)
        {
            return true;
        }
        #endregion

        #endregion

        #region Utilities

        #region GetWebsiteBandwidthUsage

        /// <summary>
        /// Always returns 0, so any bandwidth figure built from it reads as zero usage.
        /// </summary>
        public double GetWebsiteBandwidthUsage(int serverId, string websiteName)
        {

            return 0;

        }
        #endregion
        #endregion
    }
}
