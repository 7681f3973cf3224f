using System.Linq;
using System.Web;
using System.Net.Http;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Website;
using System.Net.Http.Formatting;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Thin client over the back-end control panel API: each method builds a relative route and
    /// hands it, with any body, to the communication object from ServiceClientBase, returning the
    /// deserialized reply. Routes are plain string concatenation, so values placed in a path or
    /// query string are not URL-encoded here, except the virtual directory name.
    /// </summary>
    public class WebsitesServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Method that allows user to add a new parked domain
        /// </summary>
        /// <param name="parkedDomainModel"></param>
        /// <returns>ParkedDomainModel</returns>
        public ParkedDomainModel AddParkedDomain(int websiteId, ParkedDomainModel parkedDomainModel)
        {
            // The website id is placed in the route as well as sent with the model, so the route
            // decides which site the domain is parked on.
            return GetCommunication().ExecuteServicePostAsJson<ParkedDomainModel, ParkedDomainModel>("api/ControlPanel/Websites/" + websiteId + "/ParkedDomains", parkedDomainModel);
        }

        /// <summary>
        /// method to get the list of parked domains
        /// </summary>
        /// <param name="websiteId">ID of the website</param>
        /// <returns>ParkedDomainsModel</returns>
        public ParkedDomainsModel GetParkedDomainsList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<ParkedDomainsModel>("api/ControlPanel/Websites/" + websiteId + "/ParkedDomains");
        }

        /// <summary>
        /// method to delete parked domain
        /// </summary>
        /// <param name="parkedDomainId">Id of the model to be deleted</param>
        /// <returns>StatusModel</returns>
        public StatusModel DeleteParkedDomain(int websiteId, int parkedDomainId)
        {
            // The delete route uses the singular "ParkedDomain" while the list and add routes use
            // "ParkedDomains"; each must match its own service route, so they cannot be unified by
            // renaming one.
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/ParkedDomain/" + parkedDomainId);
        }

        /// <summary>
        /// To Add host header
        /// </summary>
        /// <param name="hostHeaderModel">HostHeaderModel</param>
        /// <returns>HostHeaderModel</returns>
        public HostHeaderModel AddHostHeader(int websiteId, HostHeaderModel hostHeaderModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<HostHeaderModel, HostHeaderModel>("api/ControlPanel/Websites/" + websiteId + "/HostHeaders", hostHeaderModel);
        }

        /// <summary>
        /// Gets host headers list
        /// </summary>
        /// <param name="websiteId">Current WebsiteId</param>
        /// <returns>HostHeadersModel</returns> 
        public HostHeadersModel GetHostHeadersList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<HostHeadersModel>("api/ControlPanel/Websites/" + websiteId + "/HostHeaders");
        }

        /// <summary>
        /// To Delete host header
        /// </summary>
        /// <param name="hostHeaderName">Name of the host header to be deleted</param>
        /// <returns>StatusModel</returns>
        public StatusModel DeleteHostHeader(int websiteId, string hostHeaderName)
        {
            // The host header name goes into the path segment unencoded, so a name containing '/',
            // '?' or '#' produces a different route or query.
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/HostHeader/" + hostHeaderName);
        }

        /// <summary>
        /// to save url redirection settings
        /// </summary>
        /// <param name="urlRedirectionModel"></param>
        /// <returns>UrlRedirectionModel</returns>
        public UrlRedirectionModel SaveURLRedirectionSettings(int websiteId, UrlRedirectionModel urlRedirectionModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<UrlRedirectionModel, UrlRedirectionModel>("api/ControlPanel/Websites/" + websiteId + "/UrlRedirection", urlRedirectionModel);
        }

        /// <summary>
        /// To get existing url redirection settings
        /// </summary>
        /// <param name="websiteId">ID of the website</param>
        /// <returns>UrlRedirectionModel</returns>
        public UrlRedirectionModel GetURLRedirectionSettings(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<UrlRedirectionModel>("api/ControlPanel/Websites/" + websiteId + "/UrlRedirection");
        }

        /// <summary>
        /// WTo save access permissions 
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="accessPermissionModel"></param>
        /// <returns>AccessPermissionModel</returns>
        public AccessPermissionModel SaveAccessPermissionsSettings(int websiteId, AccessPermissionModel accessPermissionModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<AccessPermissionModel, AccessPermissionModel>("api/ControlPanel/Websites/" + websiteId + "/AccessPermission", accessPermissionModel);
        }

        /// <summary>
        /// To get existing access permissions
        /// </summary>
        /// <param name="websiteId">ID of the website</param>
        /// <returns> AccessPermissionModel</returns>
        public AccessPermissionModel GetAccessPermissionsSettings(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<AccessPermissionModel>("api/ControlPanel/Websites/" + websiteId + "/AccessPermission");
        }

        /// <summary>
        /// To update custom errors
        /// </summary>
        /// <param name="customErrorModel">CustomErrorModel</param>
        /// <returns>CustomErrorModel</returns> 
        public CustomErrorModel UpdateCustomErrors(int websiteId, CustomErrorModel customErrorModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<CustomErrorModel, CustomErrorModel>("api/ControlPanel/Websites/" + websiteId + "/CustomError", customErrorModel);
        }

        /// <summary>
        /// Gets custom error list
        /// </summary>
        /// <param name="websiteId">Id of the website</param>
        /// <returns>CustomErrorsModel</returns> 
        public CustomErrorsModel GetCustomErrorsList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<CustomErrorsModel>("api/ControlPanel/Websites/" + websiteId + "/CustomError");
        }

        /// <summary>
        /// To Get Directories list
        /// </summary>
        /// <returns>VirtualDirectoryModel</returns>
        public VirtualDirectoriesModel GetVirtualDirectoriesList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<VirtualDirectoriesModel>("api/ControlPanel/Websites/" + websiteId + "/VirtualDirectories");
        }

        /// <summary>
        /// To Add new Virtual Directory
        /// </summary>
        /// <returns>VirtualDirectoryModel</returns>
        public VirtualDirectoryModel AddVirtualDirectory(int websiteId, VirtualDirectoryModel virtualDirectoryModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<VirtualDirectoryModel, VirtualDirectoryModel>("api/ControlPanel/Websites/" + websiteId + "/VirtualDirectory", virtualDirectoryModel);
        }

        /// <summary>
        /// To update Virtual Directory
        /// </summary>
        /// <returns>VirtualDirectoryModel</returns>
        public VirtualDirectoryModel UpdateVirtualDirectory(int websiteId, VirtualDirectoryModel virtualDirectoryModel)
        {
            return GetCommunication().ExecuteServicePutAsJson<VirtualDirectoryModel, VirtualDirectoryModel>("api/ControlPanel/Websites/" + websiteId + "/VirtualDirectory", virtualDirectoryModel);
        }

        /// <summary>
        /// To get the details of a Virtual Directory
        /// </summary>
        /// <returns>VirtualDirectoryModel</returns>
        public VirtualDirectoryModel GetVirtualDirectoryDetails(int websiteId, string directoryName)
        {
            // The directory name is URL-encoded into the query string. The trailing empty string
            // adds nothing to the URL.
            return GetCommunication().ExecuteServiceGetAsJson<VirtualDirectoryModel>("api/ControlPanel/Websites/" + websiteId + "/VirtualDirectory/?virtualDirectoryName=" + HttpUtility.UrlEncode(directoryName) + "");
        }

        /// <summary>
        /// To delete a Virtual Directory name
        /// </summary>
        /// <param name="virtualDirectoryName"></param>
        /// <returns></returns>
        public StatusModel DeleteVirtualDirectory(int websiteId, string virtualDirectoryName)
        {
            // As in the details call, the name is URL-encoded; it travels as a query value,
            // not a path segment.
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/VirtualDirectory?virtualDirectoryName=" + HttpUtility.UrlEncode(virtualDirectoryName) + "");
        }

        /// <summary>
        /// To get applicationPool list along with virtual directories
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        public ApplicationPoolsWithVDModel GetApplicationPoolList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<ApplicationPoolsWithVDModel>("api/ControlPanel/Websites/" + websiteId + "/ApplicationPools");
        }

        /// <summary>
        /// To get application pool details
        /// </summary>
        /// <returns>ApplicationPoolModel</returns>
        public ApplicationPoolModel GetApplicationPoolDetails(int websiteId, string appPoolName)
        {
            return GetCommunication().ExecuteServiceGetAsJson<ApplicationPoolModel>("api/ControlPanel/Websites/" + websiteId + "/ApplicationPool?appPoolName=" + appPoolName + "");
        }

        /// <summary>
        /// To update application pool details
        /// </summary>
        /// <param name="appPoolModel"></param>
        /// <returns></returns>
        public ApplicationPoolModel UpdateApplicationPoolDetails(int websiteId, ApplicationPoolModel appPoolModel)
        {
            return GetCommunication().ExecuteServicePutAsJson<ApplicationPoolModel, ApplicationPoolModel>("api/ControlPanel/Websites/" + websiteId + "/ApplicationPool", appPoolModel);
        }

        /// <summary>
        /// To recycle application pool
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="appPoolName"></param>
        /// <returns></returns>
        public StatusModel RecycleApplicationPool(int websiteId, string appPoolName)
        {
            // A recycle is sent as a GET and the service acts on it, so any retry or prefetch of
            // this URL repeats the recycle.
            return GetCommunication().ExecuteServiceGetAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/RecycleAppPool?appPoolName=" + appPoolName + "");
        }

        /// <summary>
        /// To recycle Websites application pool
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        public StatusModel RecycleWebsiteApplicationPool(int websiteId)
        {
            // Without appPoolName the same RecycleAppPool route is used for the website's own
            // pool; the only difference from the named-pool call is the missing query parameter.
            return GetCommunication().ExecuteServiceGetAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/RecycleAppPool");
        }

        /// <summary>
        /// To get application pool process info
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="appPoolName"></param>
        /// <returns></returns>
        public ApplicationPoolProcessInfoModel GetApplicationPoolProcessInfo(int websiteId, string appPoolName)
        {
            return GetCommunication().ExecuteServiceGetAsJson<ApplicationPoolProcessInfoModel>("websites/" + websiteId + "/app-pools/" + appPoolName + "/process-info");
        }

        /// <summary>
        /// To get the installed versions of .Net
        /// </summary>
        /// <returns></returns>
        public DotNetInstalledVersionsModel GetDotNetInstalledVersions(int websiteId, string virtualDirectoryName)
        {
            return GetCommunication().ExecuteServiceGetAsJson<DotNetInstalledVersionsModel>("websites/" + websiteId + "/dotnetversions?vdirName=" + virtualDirectoryName);
        }

        /// <summary>
        /// To Add new framework version
        /// </summary>
        /// <returns>StatusModel</returns>
        public StatusModel Scripting(int websiteId, ScriptingInputModel scripting, string scriptingType)
        {
            // The scripting type travels in the route and the settings in the JSON body;
            // both are needed by the same route.
            return GetCommunication().ExecuteServicePutAsJson<ScriptingInputModel, StatusModel>("websites/" + websiteId + "/scripting/" + scriptingType, scripting);
        }

        /// <summary>
        /// To Add Shared Ssl
        /// </summary>
        /// <param name="sharedSslModel">SslModel</param>
        /// <returns>SslModel</returns> 
        public StatusModel AddSharedSsl(int websiteId, SslModel sharedSslModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<SslModel, StatusModel>("api/ControlPanel/Websites/" + websiteId + "/SharedSSL", sharedSslModel);
        }

        /// <summary>
        /// Gets shared ssl list
        /// </summary>
        /// <returns>SslsModel</returns>
        public SslsModel GetSharedSslList(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<SslsModel>("api/ControlPanel/Websites/" + websiteId + "/SharedSSLs");
        }

        /// <summary>
        /// To Delete Shared Ssl
        /// </summary>
        /// <param name="sharedSslId">Id of the shared ssl deleted</param>
        /// <returns>StatusModel</returns>
        public StatusModel DeleteSharedSsl(int websiteId, int sharedSslId)
        {
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/SharedSSL/" + sharedSslId);
        }

        /// <summary>
        /// To Add Dedicated Ssl
        /// </summary>
        /// <param name="dedicatedSslModel"></param>
        /// <returns>DedicatedSslModel</returns>
        public StatusModel AddDedicatedSsl(int websiteId, DedicatedSslModel dedicatedSslModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<DedicatedSslModel, StatusModel>("api/ControlPanel/Websites/" + websiteId + "/DedicatedSSL", dedicatedSslModel);
        }

        /// <summary>
        /// To Add csr
        /// </summary>
        /// <param name="cSRModel"></param>
        /// <returns>CSRModel</returns>
        public CSRModel AddCSR(int websiteId, CSRModel cSRModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<CSRModel, CSRModel>("api/ControlPanel/Websites/" + websiteId + "/CSR", cSRModel);
        }

        /// <summary>
        /// To Delete Dedicated Ssl
        /// </summary>
        /// <returns>StatusModel</returns> 
        public StatusModel DeleteDedicatedSsl(int websiteId)
        {
            // Only the website id identifies the dedicated certificate, so a site has at most one
            // dedicated SSL from this client's view.
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/DedicatedSSL");
        }

        /// <summary>
        /// To restore default link of a website
        /// </summary>
        /// <param name="websiteId">websiteId</param>
        /// <returns>status</returns>
        public StatusModel RestoreDefault(int websiteId)
        {
            // This state-changing action is issued as a GET, like start, stop and recycle.
            return GetCommunication().ExecuteServiceGetAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/RestoreDefault");
        }

        /// <summary>
        /// To Update Ip Address
        /// </summary>
        /// <returns>StatusModel</returns>
        public StatusModel UpdateIPAddress(int websiteId, string ipAddress)
        {
            // The address goes in the query string and the body is null; the string type parameter
            // only satisfies the generic signature.
            return GetCommunication().ExecuteServicePutAsJson<string, StatusModel>("api/ControlPanel/Websites/" + websiteId + "/AssignedIP?ipAddress=" + ipAddress + "", null);
        }

        /// <summary>
        /// Method that allows user to add a new website
        /// </summary>
        /// <param name="website"></param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel AddWebsite(WebsiteModel website)
        {
            return GetCommunication().ExecuteServicePostAsJson<WebsiteModel, WebsiteModel>("api/ControlPanel/Websites", website);
        }

        /// <summary>
        /// Method that allows user to edit a website
        /// </summary>
        /// <param name="website"></param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel EditWebsite(WebsiteModel website)
        {
            return GetCommunication().ExecuteServicePutAsJson<WebsiteModel, WebsiteModel>("api/ControlPanel/Websites", website);
        }

        /// <summary>
        /// To Get websites list
        /// </summary>
        /// <param name="websiteDetail"></param>
        /// <returns></returns>
        public WebsitesModel GetAllWebsites(WebsiteSearchModel websiteDetail)
        {
            // Every filter is always sent, even when empty, so the service sees "websiteName="
            // rather than a missing key. Values are not encoded, so a name containing '&' breaks
            // the query. The owner's websites (the caller's when 0) on the websites route.
            return GetCommunication().ExecuteServiceGetAsJson<WebsitesModel>("websites?ownerId=" + websiteDetail.OwnerId + "&websiteName=" + websiteDetail.WebsiteName + "&whmAssigned=" + websiteDetail.WHMAssigned + "&webSpace=" + websiteDetail.WebSpace + "&currentPage=" + websiteDetail.CurrentPage + "&pageSize=" + websiteDetail.PageSize + "&sortBy=" + websiteDetail.SortBy + "&exactNameMatch=" + websiteDetail.ExactNameMatch);
        }

        /// <summary>
        /// How many of the websites the caller sees belong to no user.
        /// </summary>
        public int GetUnAssignedWebSiteCount()
        {
            var websites = GetAllWebsites(new WebsiteSearchModel { CurrentPage = 1, PageSize = 1000 });
            return websites == null || websites.Websites == null ? 0 : websites.Websites.Count(w => w.OwnerId == 0);
        }

        /// <summary>
        /// To Get details of a website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel GetWebsiteDetails(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<WebsiteModel>("websites/" + websiteId);
        }

        /// <summary>
        /// Method to delete website
        /// </summary>
        /// <param name="websiteId">ID of the website to be deleted</param>
        /// <returns> StatusModel</returns>
        public StatusModel DeleteWebsite(int websiteId)
        {
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("/api/ControlPanel/Websites/" + websiteId);
        }

        /// <summary>
        /// Stops a website
        /// </summary>
        /// <param name="websiteId">Id of the website</param>
        /// <returns>StatusModel</returns>
        public StatusModel StopSite(int websiteId)
        {
            // Stopping and starting a site are GET requests with side effects.
            return GetCommunication().ExecuteServiceGetAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/StopSite");
        }

        /// <summary>
        /// Start a website
        /// </summary>
        /// <param name="websiteId">Id of the website</param>
        /// <returns>StatusModel</returns>
        public StatusModel StartSite(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<StatusModel>("api/ControlPanel/Websites/" + websiteId + "/StartSite");
        }

        /// <summary>
        /// To enable the status
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns>StatusModel</returns>
        public StatusModel EnableStats(int websiteId)
        {
            // Enabling stats posts a null body; dynamic is only the request type parameter,
            // nothing is serialized from it.
            return GetCommunication().ExecuteServicePostAsJson<dynamic, StatusModel>("api/ControlPanel/Websites/EnableStats/" + websiteId + "", null);
        }

        /// <summary>
        /// Method That View STATS
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns>ViewStatsModel</returns> 
        public ViewStatsModel ViewStats(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<ViewStatsModel>("api/ControlPanel/Websites/ViewStats/" + websiteId + "");
        }

        /// <summary>
        /// To Disable Ststs
        /// </summary>
        /// <returns>StatusModel</returns>
        public StatusModel DisableStats(int websiteId)
        {
            return GetCommunication().ExecuteServicePostAsJson<dynamic, StatusModel>("api/ControlPanel/Websites/DisableStats/" + websiteId + "", null);
        }

        /// <summary>
        /// To get all the System websites
        /// </summary>
        /// <returns>ServerWebsitesModel</returns>
        public ServerWebsitesModel GetAllSystemWebsites(ImportWebsiteSearchModel model)
        {
            // Field and parameter spelling "SytemUserName" / "sytemUserName" is what the service
            // reads; correcting it on one side only would drop the filter.
            return GetCommunication().ExecuteServiceGetAsJson<ServerWebsitesModel>("api/ControlPanel/Websites/GetAllSystemWebsites/?searchString=" + model.WebsiteName + "&whmAssigned=" + model.WHMAssigned + "&hostingSpace=" + model.HostingSpace + "&considerExtraWebsites=" + model.ConsiderExtraWebsites + "&sytemUserName=" + model.SytemUserName + "&isActive=" + model.IsActive + "&orderBy=" + model.OrderBy + "&page=" + model.Page + "&pageSize=" + model.PageSize);
        }

        /// <summary>
        /// To Get details of a system website
        /// </summary>
        /// <param name="model"></param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel GetSystemWebsiteDetails(ImportWebsiteSearchModel model)
        {
            // Only the system user name from the search model is used; the other search fields are
            // ignored.
            return GetCommunication().ExecuteServiceGetAsJson<WebsiteModel>("api/ControlPanel/Websites/GetSystemWebsiteDetail/?systemUser=" + model.SytemUserName + "");
        }

        /// <summary>
        /// Method that allows user to import website
        /// </summary>
        /// <param name="website"></param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel ImportWebsite(ImportWebsiteModel website)
        {
            return GetCommunication().ExecuteServicePostAsJson<ImportWebsiteModel, WebsiteModel>("websites/import", website);
        }

        /// <summary>
        /// To transfer provisioned website to some other account 
        /// </summary>
        /// <param name="vmDetail">TransferWebsiteModel</param>
        /// <returns>WebsiteModel</returns>
        public WebsiteModel TransferWebsite(TransferWebsiteModel vmDetail)
        {
            // The back end's transfer route of the website (WebsitesController, websites/{websiteId}/transfer).
            return SendStatus<WebsiteModel>(System.Net.Http.HttpMethod.Put,
                new BRARENEX.Common.HttpRequest.Uri.HcUriBuilder(BRARENEX.Common.Configurations.WebConfig.ServiceRootUrl, "websites/{websiteId}/transfer").AddParameter("websiteId", vmDetail.WebsiteId), vmDetail);
        }

        #region AddFtpUser

        /// <summary>
        /// To Add Ftp User
        /// </summary>
        /// <param name="ftpUser">FtpUserModel</param>
        /// <returns>FtpUserModel</returns>
        public FtpUserModel AddFtpUser(FtpUserModel ftpUser)
        {
            // The route's website id comes from the model itself, so WebsiteId must be set before
            // calling.
            return GetCommunication().ExecuteServicePostAsJson<FtpUserModel, FtpUserModel>("api/ControlPanel/Websites/" + ftpUser.WebsiteId + "/FtpUsers", ftpUser);
        }

        #endregion

        #region Get Ftp User 

        /// <summary>
        /// Method that allows to get list of ftp users
        /// </summary>
        /// <param name="ftpUserDetail">FTPUser Search Detail</param>
        /// <returns>FtpUsersModel</returns>
        public FtpUsersModel GetAllFtpUsers(FtpUserSearchModel ftpUserDetail)
        {
            string getUrl = "api/ControlPanel/Websites/" + ftpUserDetail.WebsiteId + "/FtpUsers";

            // Both branches leave a "?ftpUserName=" key, so the later parameters can always start
            // with '&'. A null or empty name sends an empty value rather than omitting the key.
            if (!string.IsNullOrEmpty(ftpUserDetail.FtpUserName))
            {
                getUrl = getUrl + "?ftpUserName=" + ftpUserDetail.FtpUserName;
            }
            else
            {
                getUrl += "?ftpUserName=";
            }

            // Example: website 7, no name, SortBy "1", CurrentPage 2, size 10 gives
            // "api/ControlPanel/Websites/7/FtpUsers?ftpUserName=&orderBy=1&page=2&pageSize=10".
            getUrl += "&orderBy=" + ftpUserDetail.SortBy + "&page=" + ftpUserDetail.CurrentPage + "&pageSize=" + ftpUserDetail.PageSize;

            return GetCommunication().ExecuteServiceGetAsJson<FtpUsersModel>(getUrl);
        }

        #endregion

        #region Delete Ftp User  

        /// <summary>
        /// Method that allows delete ftp user
        /// </summary>
        /// <param name="ftpUserId">ID of Ftp User to be Deleted</param> 
        /// <returns>StatusModel</returns>  
        public StatusModel DeleteFtpUser(int websiteId, int ftpUserId)
        {
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("/api/ControlPanel/Websites/" + websiteId + "/FtpUser/" + ftpUserId);
        }

        #endregion

        #region Get Ftp User Details

        /// <summary>
        /// Method that allows to get the details of an ftp user
        /// </summary>
        /// <param name="ftpUserId">FtpUserId</param>
        /// <returns>FtpUserModel</returns>
        public FtpUserModel GetFtpUserDetails(int websiteId, int ftpUserId)
        {   
            return GetCommunication().ExecuteServiceGetAsJson<FtpUserModel>("/api/ControlPanel/Websites/" + websiteId + "/GetFtpUser/?ftpUserId=" + ftpUserId);
        }

        #endregion

        #region Change Ftp user Password

        /// <summary>
        /// To Change Ftp user password
        /// </summary>
        /// <param name="ftpUserDetail"></param>
        /// <returns></returns>
        public StatusModel ChangePassword(UpdateFtpUserPasswordModel ftpUserDetail)
        {
            // Password, permission and status updates use fixed routes without a website id, so
            // the model must carry whatever identifies the user.
            return GetCommunication().ExecuteServicePutAsJson<UpdateFtpUserPasswordModel, StatusModel>("/api/ControlPanel/Websites/ChangePassword", ftpUserDetail);
        }

        #endregion

        #region Update Ftp user Permissions

        /// <summary>
        /// To update Ftp user Permissions
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public StatusModel UpdateFtpUserPermissions(UpdateFtpUserPermissionModel model)
        {
            return GetCommunication().ExecuteServicePutAsJson<UpdateFtpUserPermissionModel, StatusModel>("/api/ControlPanel/Websites/ChangePermissions", model);
        }

        #endregion

        #region Update Ftp user Status

        /// <summary>
        /// To update Ftp user Status
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public StatusModel UpdateFtpUserStatus(UpdateFtpUserStatusModel model)
        {
            return GetCommunication().ExecuteServicePutAsJson<UpdateFtpUserStatusModel, StatusModel>("/api/ControlPanel/Websites/ChangeStatus", model);
        }

        #endregion

        /// <summary>
        /// To Change System User Password
        /// </summary>
        /// <param name="sysUserChangePassword">SysUserChangePasswordModel</param>
        /// <returns></returns>
        public StatusModel ChangeSysUserPassword(SysUserChangePasswordModel sysUserChangePassword)
        {
            // This PUT shares its route with EditWebsite and TransferWebsite; only the body type
            // distinguishes a system user password change.
            return GetCommunication().ExecuteServicePutAsJson<SysUserChangePasswordModel, StatusModel>("/api/ControlPanel/Websites", sysUserChangePassword);
        }

        /// <summary>
        ///  Get all system users
        /// </summary>
        /// <param name="websiteId">Id of the website</param>
        /// <returns>SystemUsersModel</returns>
        public SystemUsersModel GetSystemUsers(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<SystemUsersModel>("/api/ControlPanel/Websites/" + websiteId + "/SystemUsers");
        }

        /// <summary>
        /// To Sync Sitepro live site
        /// </summary>
        /// <param name="websiteId">websiteId</param>
        /// <returns>status</returns>
        public SiteproLaunchModel Sitepro(int websiteId)
        {
            // Unlike the rest of this class, this calls the Sitepro controller, not Websites.
            return GetCommunication().ExecuteServiceGetAsJson<SiteproLaunchModel>("api/ControlPanel/Sitepro/" + websiteId + "/Status");
        }

        #region Add Cron Job

        /// <summary>
        /// To Add Cron Job
        /// </summary>
        /// <param name="cronJobModel">CronJobModel</param>
        /// <returns>CronJobModel</returns>
        public CronJobModel AddCronJob(int websiteId, CronJobModel cronJobModel)
        {
            return GetCommunication().ExecuteServicePostAsJson<CronJobModel, CronJobModel>("api/ControlPanel/Websites/" + websiteId + "/CronJobs", cronJobModel);
        }

        #endregion

        #region Get All Cron Job

        /// <summary>
        /// Method that allows to get list of Cron Jobs
        /// </summary>
        /// <returns>CronJobsModel</returns>
        public CronJobsModel GetAllCronJobs(int websiteId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<CronJobsModel>("api/ControlPanel/Websites/" + websiteId + "/CronJobs");
        }

        #endregion

        #region Delete Cron Job

        /// <summary>
        /// Method that allows delete CronJob
        /// </summary>
        /// <returns>StatusModel</returns>  
        public StatusModel DeleteCronJob(int websiteId, int cronJobId)
        {
            return GetCommunication().ExecuteServiceDeleteAsJson<StatusModel>("/api/ControlPanel/Websites/" + websiteId + "/CronJob/" + cronJobId);
        }

        #endregion

        #region Update Cron Job

        /// <summary>
        /// Method that allows update CronJob
        /// </summary>
        /// <returns>CronJobModel</returns>
        public CronJobModel UpdateCronJob(CronJobModel fieldDetail)
        {
            // The update route carries no website or job id, so the model must identify the cron
            // job.
            return GetCommunication().ExecuteServicePutAsJson<CronJobModel, CronJobModel>("/api/ControlPanel/Websites/UpdateCronJob", fieldDetail);
        }

        #endregion

        #region Get Cron Job Detail

        /// <summary>
        /// Method that gets the details of a CronJob
        /// </summary>
        /// <returns>CronJobModel</returns>
        public CronJobModel GetCronJobDetails(int websiteId, int cronJobId)
        {
            return GetCommunication().ExecuteServiceGetAsJson<CronJobModel>("/api/ControlPanel/Websites/" + websiteId + "/CronJob/?cronJobId=" + cronJobId);
        }

        #endregion
    }
}
