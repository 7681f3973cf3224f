/*
 * Wraps the back end's SharePoint group routes. It covers finding a group by id or name, listing a
 * site's groups, adding and deleting a group, and reading or changing its members and roles. The
 * id and name lookups build URLs from the Modules/Actions constants, do a blocking Get and read
 * the body with ReadAsAsync whatever the status. The site-scoped calls build
 * sharepoint/sites/{siteId}/groups/... with the group name escaped as one path segment, and the
 * writes among them go through SendStatus. UpdateSharePointGroup hands its work to
 * UpdateSharePointGroupRoles, so a group update is a PUT of that group's roles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class SharePointGroupsServiceClient : ServiceClientBase
    {
        #region Public_Methods

        public SharePointGroupModel GetGroupDetail(int groupId)
        {
            // The id goes in the query string. For example, groupId 9 gives ...?groupId=9.
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPGroups.BASE_SP_GROUP_URL + Actions.SPGroups.GET_GROUP_DETAIL + "?groupId=" + groupId;
            HttpResponseMessage output = Get(serviceUrl);
            HttpStatusCode response = output.StatusCode;
            return output.Content.ReadAsAsync<SharePointGroupModel>().Result;
        }

        public SharePointGroupListModel GetAllGroups(SharePointGroupSearchModel searchModel)
        {
            // the back end lists a site's groups at sharepoint/sites/{siteId}/groups
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + "/sharepoint/sites/" + searchModel.SiteId + "/groups";
            HttpResponseMessage output = Get(serviceUrl);
            return output.Content.ReadAsAsync<SharePointGroupListModel>().Result;
        }

        public SharePointGroupModel AddGroup(SharePointGroupModel inputModel)
        {
            // the back end adds a site's group at sharepoint/sites/{siteId}/groups and writes no success flag: its status gives it
            return SendStatus<SharePointGroupModel>(HttpMethod.Post, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + inputModel.SPSiteId + "/groups"), inputModel);
        }

        /// <summary>
        /// This overload looks a group up by name alone, without a site. GetGroupDetail(string,
        /// int) scopes the name to one site.
        /// </summary>
        public SharePointGroupModel GetGroupDetail(string groupName)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPGroups.BASE_SP_GROUP_URL + Actions.SPGroups.GET_GROUP_DETAIL_BY_GROUPNAME + "?groupName=" + groupName;
            HttpResponseMessage output = Get(serviceUrl);
            return output.Content.ReadAsAsync<SharePointGroupModel>().Result;
        }

        /// <summary>
        /// The group of that name within its site: the back end's sharepoint/sites/{siteId}/groups/{groupName}; a refusal comes back in ErrorDesc.
        /// </summary>
        public SharePointGroupModel GetGroupDetail(string groupName, int siteId)
        {
            // A null name becomes an empty segment, giving .../groups/ with no name. Escaping
            // keeps a name with spaces or slashes in one segment; for example, "Site Owners"
            // becomes Site%20Owners.
            return SendStatus<SharePointGroupModel>(HttpMethod.Get, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + siteId + "/groups/" + System.Uri.EscapeDataString(groupName ?? string.Empty)));
        }

        /// <summary>
        /// A null SelectedRoles is treated as an empty list, so the PUT carries an empty role list.
        /// Each selected name becomes a role model holding only its RoleName.
        /// </summary>
        public StatusModel UpdateSharePointGroup(SharePointGroupModel inputSharePointGroupModel)
        {
            // the group's roles (those selected) are what the back end changes
            return UpdateSharePointGroupRoles(new SharePointRoleListModel { SiteId = inputSharePointGroupModel.SPSiteId, GroupName = inputSharePointGroupModel.GroupName, SharePointRoles = (inputSharePointGroupModel.SelectedRoles ?? new List<string>()).Select(r => new SharePointRoleModel { RoleName = r }).ToList() });
        }

        public StatusModel DeleteSite(string groupName, int spSiteId)
        {
            // Both keys travel in the route and the name is appended as given.
            // the back end deletes a site's group at sharepoint/sites/{siteId}/groups/{groupName}; its status gives the outcome
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + spSiteId + "/groups/" + System.Uri.EscapeDataString(groupName ?? string.Empty)));
        }

        public SharePointUsersModel GetSharePointGroupMembers(int siteId, string groupName)
        {
            // Members sit under the group's route. For example, site 3 and group "HR" give
            // /sharepoint/sites/3/groups/HR/group-members.
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + "/sharepoint/sites/" + siteId + "/groups/" + System.Uri.EscapeDataString(groupName ?? string.Empty) + "/group-members";
            HttpResponseMessage output = Get(serviceUrl);
            return output.Content.ReadAsAsync<SharePointUsersModel>().Result;
        }

        public StatusModel DeleteSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // Site and group come from the route, and the whole member list model is also passed
            // with the DELETE, so the members to remove travel in it.
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + sharePointGroupMemeberModel.SiteId + "/groups/" + System.Uri.EscapeDataString(sharePointGroupMemeberModel.GroupName ?? string.Empty) + "/group-members"), sharePointGroupMemeberModel);
        }

        public StatusModel AddSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // Adding members targets the same route as removing them; only the HTTP method, PUT
            // rather than DELETE, tells the two apart.
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + sharePointGroupMemeberModel.SiteId + "/groups/" + System.Uri.EscapeDataString(sharePointGroupMemeberModel.GroupName ?? string.Empty) + "/group-members"), sharePointGroupMemeberModel);
        }

        public SharePointRoleListModel GetSharePointGroupRoles(int siteId, string groupName)
        {
            // Same route shape as the members call with /roles at the end; the body is read as a
            // role list whatever the status.
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + "/sharepoint/sites/" + siteId + "/groups/" + System.Uri.EscapeDataString(groupName ?? string.Empty) + "/roles";
            HttpResponseMessage output = Get(serviceUrl);
            return output.Content.ReadAsAsync<SharePointRoleListModel>().Result;
        }

        public StatusModel UpdateSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {
            // UpdateSharePointGroup also reaches this method. SiteId and GroupName pick the route,
            // and the model with its SharePointRoles is passed as the body.
            return SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, "sharepoint/sites/" + sharePointGroupRolesModel.SiteId + "/groups/" + System.Uri.EscapeDataString(sharePointGroupRolesModel.GroupName ?? string.Empty) + "/roles"), sharePointGroupRolesModel);
        }

        #endregion
    }
}
