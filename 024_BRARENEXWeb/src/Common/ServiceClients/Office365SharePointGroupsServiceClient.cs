using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// SharePoint groups of an Office 365 site through the back end's
    /// office365/sharepoint-sites/{siteId}/groups routes. The back end has no route for one group's
    /// detail, so those members return null; a group is saved through its only save route, which adds it.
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

        /// <summary>
        /// The site's groups, each titled by its name; spResponse is null when the back end refused the list.
        /// </summary>
        public Office365SharePointGroupListModel GetSharePointGroups(int siteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.GetAllGroups);
            url.AddParameter("siteId", siteId);
            var result = HttpRequestHelper<Office365SharePointGroupListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            if (result != null && result.Groups != null)
            {
                var groups = result.Groups ?? new List<SharePointGroupModel>();
                foreach (var group in groups)
                {
                    group.Title = group.GroupName;
                    group.SPSiteId = siteId;
                }
                result.spResponse = new SharePointResponseModel<SharePointGroupModel> { ListItems = groups };
            }
            return result;
        }

        /// <summary>
        /// Adds the group to its site (SPSiteId); null when the back end refused it.
        /// </summary>
        public StatusModel SaveSharePointGroups(Office365SharePointGroupModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.AddGroup);
            url.AddParameter("siteId", inputModel.SPSiteId);
            return Succeeded(Status(HttpRequestHelper<JObject, Office365SharePointGroupModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Post).Run()));
        }

        /// <summary>
        /// Overload keyed by group name; like the integer overload it always returns null, so
        /// callers switching between them see the same result.
        /// </summary>
        public SharePointGroupModel GetGroupDetail(string groupName)
        {
            return null;
        }
        /// <summary>
        /// Saves the group (its title is its name) through the back end's only save route, which adds it: a
        /// group the site holds already is refused (null).
        /// </summary>
        public StatusModel SaveSharePointGroups(SharePointGroupModel inputSharePointGroupModel)
        {
            return SaveSharePointGroups(new Office365SharePointGroupModel
            {
                GroupName = inputSharePointGroupModel.Title ?? inputSharePointGroupModel.GroupName,
                Description = inputSharePointGroupModel.Description,
                SPSiteId = inputSharePointGroupModel.SPSiteId
            });
        }

        /// <summary>
        /// Null when the back end refused the delete.
        /// </summary>
        public StatusModel DeleteSharePointGroup(int spSiteId, string groupName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteGroup);
            url.AddParameter("siteId", spSiteId);
            url.AddParameter("groupName", groupName);
            return Succeeded(Status(HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run()));
        }

        /// <summary>
        /// The group's members (the back end answers them as a list); spResponse is null when there is none.
        /// </summary>
        public SharePointUsersModel GetSharePointGroupMembers(int siteId, string groupName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.GetSharePointGroupMembers);
            url.AddParameter("siteId", siteId);
            url.AddParameter("groupName", groupName);
            // A refusal answers an object (its message), not the list.
            var answer = HttpRequestHelper<JToken, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            var members = answer is JArray ? answer.ToObject<List<SharePointUserModel>>() : null;
            return new SharePointUsersModel
            {
                SPUsers = members,
                TotalRecords = members == null ? 0 : members.Count,
                spResponse = members == null ? null : new SharePointResponseModel<SharePointUserModel> { ListItems = members }
            };
        }

        /// <summary>
        /// Adds each recipient (its login in recipientEmails) to its group (GroupName) of its site (SiteId); true
        /// when the back end took them all.
        /// </summary>
        public bool SaveSharePointGroupMembers(List<UserMailboxRecipientsModel> recipients)
        {
            return recipients.GroupBy(r => new { r.SiteId, r.GroupName }).All(group => AddSharePointGroupMembers(new SharePointGroupMemberListModel
            {
                SiteId = group.Key.SiteId,
                GroupName = group.Key.GroupName,
                SharePointGroupMembers = group.Select(r => new SharePointGroupMemberModel { UserLogin = r.recipientEmails }).ToList()
            })?.IsSuccess == true);
        }

        /// <summary>
        /// Gives the group (GroupName, of the site SiteId) the roles chosen (SelectedRoles) and takes the others it
        /// has away; true when the back end did both.
        /// </summary>
        public bool SaveSharePointRoles(SharePointRoleListModel model)
        {
            var chosen = model.SelectedRoles ?? new List<string>();
            var held = GetSharePointGroupRoles(model.SiteId, model.GroupName);
            if (held == null || held.SharePointRoles == null)
                return false;
            var removed = (held.SharePointRoles ?? new List<SharePointRoleModel>()).Where(r => !chosen.Contains(r.RoleName)).ToList();
            var roles = new SharePointRoleListModel { SiteId = model.SiteId, GroupName = model.GroupName };
            roles.SharePointRoles = chosen.Select(r => new SharePointRoleModel { RoleName = r }).ToList();
            if (roles.SharePointRoles.Count > 0 && AddSharePointGroupRoles(roles)?.IsSuccess != true)
                return false;
            roles.SharePointRoles = removed;
            return removed.Count == 0 || DeleteSharePointGroupRoles(roles)?.IsSuccess == true;
        }

        /// <summary>
        /// The back end's answer as a status: its Message is the tenant's (Success when it did the change) or the
        /// refusal's.
        /// </summary>
        private static StatusModel Status(JObject answer)
        {
            var message = answer == null ? null : (string)answer["Message"];
            return answer == null ? null : new StatusModel { IsSuccess = message == CommonConstants.SuccessResult, ErrorDesc = message };
        }

        /// <summary>
        /// The back end's answer when it succeeded, else null.
        /// </summary>
        private static StatusModel Succeeded(StatusModel result)
        {
            return result != null && result.IsSuccess ? result : null;
        }
        public StatusModel DeleteSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // The list's SiteId and GroupName fill the route; the members to remove go as the body.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteSharePointGroupMembers);
            return Status(HttpRequestHelper<JObject, SharePointGroupMemberListModel>.Instance.Urlsetting(url, sharePointGroupMemeberModel)
                                   .HttpMethod(HttpMethod.Delete).Run());
        }

        public StatusModel AddSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            // The list's SiteId and GroupName fill the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.AddSharePointGroupMembers);
            return Status(HttpRequestHelper<JObject, SharePointGroupMemberListModel>.Instance.Urlsetting(url, sharePointGroupMemeberModel)
                                   .HttpMethod(HttpMethod.Put).Run());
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
            return Status(HttpRequestHelper<JObject, SharePointRoleListModel>.Instance.Urlsetting(url, sharePointGroupRolesModel)
                                   .HttpMethod(HttpMethod.Put).Run());
        }

        public StatusModel DeleteSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {
            // The list's SiteId and GroupName fill the route; the roles to remove go as the body.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, Office365SharePointGroupsController.DeleteSharePointGroupRoles);
            return Status(HttpRequestHelper<JObject, SharePointRoleListModel>.Instance.Urlsetting(url, sharePointGroupRolesModel)
                                   .HttpMethod(HttpMethod.Delete).Run());
        }
    }
}
