using System.Net.Http;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Users of an Office 365 SharePoint site through the back end's
    /// office365/sharepoint-sites/{siteId}/sharepoint-users routes.
    /// </summary>
    public class Office365SharePointUsersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the user detail.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public SharePointUserModel GetUserDetail(int userId, int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointUsersController.GetUserDetails);
            url.AddParameter("siteId", siteId);
            url.AddParameter("sharePointUserId", userId);
            return HttpRequestHelper<SharePointUserModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public SharePointUsersModel GetAllUsers(SharePointUsersSearchModel searchModel)
        {
            // The search's SiteId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointUsersController.GetAllUsers);
            return HttpRequestHelper<SharePointUsersModel, SharePointUsersSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="inputModel">The input model.</param>
        public SharePointUserModel AddUser(Office365SharePointUserModel inputModel)
        {
            // The user's SiteId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointUsersController.AddUser);
            return HttpRequestHelper<SharePointUserModel, Office365SharePointUserModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="spUserId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public StatusModel DeleteSharePointUser(int spUserId, int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointUsersController.DeleteUser);
            url.AddParameter("siteId", siteId);
            url.AddParameter("userId", spUserId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }
    }
}
