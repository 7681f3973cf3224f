/*
 * Declares the SharePoint group operations in two styles. The first set carries the group in an
 * Office365SharePointGroupDto for adding, deleting and reading groups, roles and users. The region
 * addresses a group by its site's int id and its name, and passes roles or members as explicit
 * lists.
 */
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365SharePointGroupTransaction
    {
        StatusDto AddSharePointGroup(Office365SharePointGroupDto sharePointGroupDto);

        StatusDto DeleteSharePointGroup(Office365SharePointGroupDeleteDto groupDeleteDto);

        /// <summary>
        /// Groups are listed from a site dto here, while the by-site GetSharePointGroups takes only
        /// the site id.
        /// </summary>
        Office365SharePointGroupListDto GetSharePointSiteGroups(SharePointSiteDto spSiteDto);

        Office365SharePointUserListDto GetSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto);

        SharePointRoleListDto GetSharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto);

        /// <summary>
        /// The role and user adds and removes all take the same group dto type that the reads take.
        /// The list of roles or users does not appear as a separate parameter.
        /// </summary>
        StatusDto AddSharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto);

        StatusDto RemoveharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto);

        StatusDto AddSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto);

        StatusDto RemoveSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto);

        #region By site (the routes' form: the site's id and the group's name)

        StatusDto SaveGroup(int siteId, Office365SharePointGroupDto sharePointGroupDto);

        Office365SharePointGroupListDto GetSharePointGroups(int siteId);

        StatusDto DeleteGroup(int siteId, string groupName);

        SharePointRoleListDto GetGroupRoles(int siteId, string groupName);

        StatusDto AddRoleToGroup(int siteId, string groupName, System.Collections.Generic.IList<SharePointRoleDto> roles);

        StatusDto RemoveRoleFromGroup(int siteId, string groupName, System.Collections.Generic.IList<SharePointRoleDto> roles);

        /// <summary>
        /// Returns a bare IList of users, where the dto form returns an
        /// Office365SharePointUserListDto.
        /// </summary>
        System.Collections.Generic.IList<Office365SharePointUserDto> GetSharePointGroupMembers(int siteId, string groupName);

        StatusDto AddUserToGroup(int siteId, string groupName, System.Collections.Generic.IList<SharePointGroupMemberDto> members);

        StatusDto RemoveUserFromGroup(int siteId, string groupName, System.Collections.Generic.IList<SharePointGroupMemberDto> members);

        #endregion
    }
}
