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
    /// SharePoint groups of an Office 365 site through the back end's
    /// office365/sharepoint-sites/{siteId}/groups routes. The back end has no route for one group's
    /// detail or for updating a group, so those members return null.
    /// </summary>
    public class Office365SharePointGroupsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Gets the group detail.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        public SharePointGroupModel GetGroupDetail(int groupId)
        {
            // Always null, whatever the identifier, so no group detail is ever available from this
            // overload.
            return null;
        }

        public Office365SharePointGroupListModel GetAllGroups(SharePointGroupSearchModel searchModel)
        {
            // The search's SiteId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.GetAllGroups);
            return HttpRequestHelper<Office365SharePointGroupListModel, SharePointGroupSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddGroup(Office365SharePointGroupModel inputModel)
        {
            // The group's SiteId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.AddGroup);
            return HttpRequestHelper<StatusModel, Office365SharePointGroupModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Overload keyed by group name; like the integer overload it always returns null, so
        /// callers switching between them see the same result.
        /// </summary>
        public SharePointGroupModel GetGroupDetail(string groupName)
        {
            return null;
        }
        public StatusModel UpdateSharePointGroup(SharePointGroupModel inputSharePointGroupModel)
        {
            return null;
        }

        public StatusModel DeleteSite(string groupName, int spSiteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteGroup);
            url.AddParameter("siteId", spSiteId);
            url.AddParameter("groupName", groupName);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public SharePointUsersModel GetSharePointGroupMembers(int siteId, string groupName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.GetSharePointGroupMembers);
            url.AddParameter("siteId", siteId);
            url.AddParameter("groupName", groupName);
            return HttpRequestHelper<SharePointUsersModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        public StatusModel DeleteSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // The list's SiteId and GroupName fill the route; the members to remove go as the body.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteSharePointGroupMembers);
            return HttpRequestHelper<StatusModel, SharePointGroupMemberListModel>.Instance.Urlsetting(url, sharePointGroupMemeberModel)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel AddSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // The list's SiteId and GroupName fill the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.AddSharePointGroupMembers);
            return HttpRequestHelper<StatusModel, SharePointGroupMemberListModel>.Instance.Urlsetting(url, sharePointGroupMemeberModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public SharePointRoleListModel GetSharePointGroupRoles(int siteId, string groupName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.GetSharePointGroupRoles);
            url.AddParameter("siteId", siteId);
            url.AddParameter("groupName", groupName);
            return HttpRequestHelper<SharePointRoleListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {
            // The list's SiteId and GroupName fill the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.AddSharePointGroupRoles);
            return HttpRequestHelper<StatusModel, SharePointRoleListModel>.Instance.Urlsetting(url, sharePointGroupRolesModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {
            // The list's SiteId and GroupName fill the route; the roles to remove go as the body.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteSharePointGroupRoles);
            return HttpRequestHelper<StatusModel, SharePointRoleListModel>.Instance.Urlsetting(url, sharePointGroupRolesModel)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }
    }
}
