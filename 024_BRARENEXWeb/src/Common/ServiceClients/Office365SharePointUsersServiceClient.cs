using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Users of an Office 365 SharePoint site through the back end's
    /// office365/sharepoint-sites/{siteId}/sharepoint-users routes, at the Endpoint's address (the back end's root
    /// when none is set).
    /// </summary>
    public class Office365SharePointUsersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Where the client's calls go.
        /// </summary>
        public ServiceClientEndpoint Endpoint { get; } = new ServiceClientEndpoint();

        private string BaseAddress
        {
            get { return Endpoint.Address ?? WebConfig.ServiceRootUrl; }
        }

        /// <summary>
        /// Gets the user detail.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public SharePointUserModel GetUserDetail(int userId, int siteId)
        {
            var url = new HcUriBuilder(BaseAddress, Office365SharePointUsersController.GetUserDetails);
            url.AddParameter("siteId", siteId);
            url.AddParameter("sharePointUserId", userId);
            return HttpRequestHelper<SharePointUserModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// One page of the site's users (the back end's page size when pageSize is 0).
        /// </summary>
        public SharePointUsersModel GetOffice365SharePointUsers(int pageSize, int siteId, int pageNumber)
        {
            var url = new HcUriBuilder(BaseAddress, Office365SharePointUsersController.GetAllUsers);
            url.AddParameter("siteId", siteId);
            url.AddParameter("CurrentPage", pageNumber);
            if (pageSize > 0)
                url.AddParameter("PageSize", pageSize);
            return HttpRequestHelper<SharePointUsersModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the user.
        /// The user picked (by its directory object id when its id is not given) to the site's group: the new
        /// user's id as ResultCode, 0 with the back end's message when refused.
        /// </summary>
        /// <param name="inputModel">The input model.</param>
        public SharePointUserResultModel InsertUpdateOffice365SharePointUser(Office365SharePointUserModel inputModel)
        {
            if (inputModel.Office365UserId == 0)
                inputModel.Office365UserId = GetTenantUsers(inputModel.OrganizationId)
                    .Where(u => u.MSOLId == inputModel.CurrentMicrosoftGraphId).Select(u => u.O365UserId).FirstOrDefault();
            var url = new HcUriBuilder(BaseAddress, Office365SharePointUsersController.AddUser);
            url.AddParameter("siteId", inputModel.SiteId);
            var answer = HttpRequestHelper<JObject, Office365SharePointUserModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run() ?? new JObject();
            return new SharePointUserResultModel
            {
                ResultCode = (int?)answer["SPUserId"] ?? 0,
                ResultMessages = (string)answer["ErrorCode"] ?? (string)answer["Message"]
            };
        }

        /// <summary>
        /// Deletes the user.
        /// IsSuccess when the back end did.
        /// </summary>
        /// <param name="spUserId">The user identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public StatusModel DeleteOffice365SharePointUser(int spUserId, int siteId)
        {
            var url = new HcUriBuilder(BaseAddress, Office365SharePointUsersController.DeleteUser);
            url.AddParameter("siteId", siteId);
            url.AddParameter("userId", spUserId);
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
            var refusal = answer == null ? "The user could not be deleted." : (string)answer["ErrorCode"];
            return new StatusModel { IsSuccess = refusal == null, ErrorDesc = refusal };
        }

        /// <summary>
        /// The tenant's users that are users of none of its SharePoint sites.
        /// </summary>
        public IList<Office365UserModel> GetOffice365SharePointUsersDetailsNotInSharePoint(int organizationId)
        {
            var sites = new Office365SharePointSitesServiceClient().GetAllSites(new SharePointSitesSearchModel { OrganizationId = organizationId, PageSize = int.MaxValue });
            var siteUsers = new HashSet<string>((sites?.SPSites ?? new List<SharePointSiteModel>())
                .SelectMany(site => GetOffice365SharePointUsers(int.MaxValue, site.SPSiteId, 1)?.SPUsers ?? new List<SharePointUserModel>())
                .Select(user => user.UserName), StringComparer.OrdinalIgnoreCase);
            return GetTenantUsers(organizationId).Where(u => !siteUsers.Contains(u.EmailAddress ?? u.UserName ?? string.Empty)).ToList();
        }

        /// <summary>
        /// The site's groups (a user is put in one).
        /// </summary>
        public Office365SharePointGroupListModel GetOffice365SharePointGroups(int siteId)
        {
            return new Office365SharePointGroupsServiceClient().GetSharePointGroups(siteId);
        }

        /// <summary>
        /// The recipients a site's user is picked among: the tenant's users not in SharePoint, each by its directory
        /// object id (RecipientName).
        /// </summary>
        public UserMailboxRecipientsModel GetOffice365UserMailboxRecipients(UserMailboxRecipientsModel recipientsModel)
        {
            recipientsModel.ExchangeRecipients = GetOffice365SharePointUsersDetailsNotInSharePoint(recipientsModel.OrganizationId)
                .Select(u => new RecipientModel { Id = u.O365UserId, DisplayName = u.DisplayName, EmailAddress = u.EmailAddress, RecipientName = u.MSOLId }).ToList();
            recipientsModel.TotalRecords = recipientsModel.ExchangeRecipients.Count;
            return recipientsModel;
        }

        private IList<Office365UserModel> GetTenantUsers(int organizationId)
        {
            var url = new HcUriBuilder(BaseAddress, Office365SharePointUsersController.GetTenantUsers);
            url.AddParameter("organizationId", organizationId);
            url.AddParameter("CurrentPage", 1);
            url.AddParameter("PageSize", int.MaxValue);
            var users = HttpRequestHelper<O365UsersModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            return users?.Users ?? new List<Office365UserModel>();
        }
    }
}
