/*
 * Declares SharePoint group calls: groups are added and deleted, listed for a site, and have their
 * users and roles read or changed. Every change answers as a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISharePointGroupTransaction
    {
        StatusDto AddSharePointGroup(SharePointGroupDto sharePointGroupDto);

        StatusDto DeleteSharePointGroup(SharePointGroupDeleteDto groupDeleteDto);

        /// <summary>
        /// Groups are listed from a site DTO, while the user and role calls below take the group
        /// DTO itself.
        /// </summary>
        SharePointGroupListDto GetSharePointSiteGroups(SharePointSiteDto spSiteDto);

        SharePointUserListDto GetSharePointGroupUsers(SharePointGroupDto sharePointGroupDto);

        SharePointRoleListDto GetSharePointGroupRoles(SharePointGroupDto sharePointGroupDto);

        StatusDto UpdateSharePointGroupRoles(SharePointGroupDto sharePointGroupDto);

        StatusDto AddSharePointGroupUsers(SharePointGroupDto sharePointGroupDto);

        StatusDto RemoveSharePointGroupUsers(SharePointGroupDto sharePointGroupDto);
    }
}
