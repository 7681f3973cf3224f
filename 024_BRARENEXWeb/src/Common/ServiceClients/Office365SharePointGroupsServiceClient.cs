using System.Net.Http;
using BRARENEX.Web.Common.Extensions;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SharePoint;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member of this client returns null, so callers must check for null before using any
    /// result, including the status models returned by add, update and delete calls.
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
            return null;
        }

        public StatusModel AddGroup(Office365SharePointGroupModel inputModel)
        {
            return null;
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

        /// <summary>
        /// Returns null rather than a status, so a caller cannot tell whether the delete succeeded
        /// or failed.
        /// </summary>
        public StatusModel DeleteSite(string groupName, int spSiteId)
        {
            return null;
        }

        public SharePointUsersModel GetSharePointGroupMembers(int siteId, string groupName)
        {
            return null;
        }
        public StatusModel DeleteSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            return null;
        }

        /// <summary>
        /// Always null for any member list, including an empty or null one.
        /// </summary>
        public StatusModel AddSharePointGroupMembers(SharePointGroupMemberListModel sharePointGroupMemeberModel)
        {
            return null;

        }

        public SharePointRoleListModel GetSharePointGroupRoles(int siteId, string groupName)
        {

            return null;
        }

        public StatusModel AddSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {

            return null;
        }

        public StatusModel DeleteSharePointGroupRoles(SharePointRoleListModel sharePointGroupRolesModel)
        {
            return null;
        }
    }
}
