using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for SharePoint users, passwords and profile properties.
    /// </summary>
    public interface ISharePointUserTransaction
    {
        /// <summary>
        /// The server role details say which SharePoint server role the user is created on.
        /// </summary>
        StatusDto AddSharePointUser(SharePointUserDto sharePointUserDto, ServerRoleDto serverRoleDetails);

        SharePointUserListDto GetAllSharePointUsers(SharePointUserSearchDto searchDetails);

        SharePointUserDto GetSharePointUserDetails(int sharePointUserId);

        StatusDto DeleteSharePointUser(SharePointUserDeleteDto deleteDto);

        SharePointRoleListDto GetSharePointUserRoles(SharePointUserDto sharePointUserDto);

        StatusDto UpdateSharePointUser(SharePointUserDto sharePointUserDto);

        StatusDto ChangeSharePointUserPassword(SharePointUserDto sharePointUserDto);

        StatusDto UpdateSharePointUserProperties(SharePointGeneralProfileDto userProfileDto);

        /// <summary>
        /// Reads properties with the same type that UpdateSharePointUserProperties takes.
        /// </summary>
        SharePointGeneralProfileDto GetSharePointUserProperties(SharePointGeneralProfileDto userProfileDto);

        /// <summary>
        /// Returns directory users matching the supplied details that can be brought in as
        /// SharePoint users.
        /// </summary>
        ActiveDirectoryUsersListDto GetExistingSharePointUsers(ExistingSharePointUserDto orgDto);
    }
}
