/*
 * Declares SharePoint user management in two forms. Synchronous calls are built around SharePoint
 * DTOs and answer with StatusDto or list DTOs. Asynchronous calls take a site id. Both add,
 * search, read, update and delete users and change their roles, password and profile properties,
 * and existing directory users can be listed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISharePointUserTransaction
    {
        /// <summary>
        /// Besides the user DTO, the add receives a ServerRoleDto.
        /// </summary>
        StatusDto AddSharePointUser(SharePointUserDto sharePointUserDto, ServerRoleDto serverRoleDetails);

        SharePointUserListDto GetAllSharePointUsers(SharePointUserSearchDto searchDetails);

        SharePointUserDto GetSharePointUserDetails(int sharePointUserId);

        StatusDto DeleteSharePointUser(SharePointUserDeleteDto deleteDto);

        SharePointRoleListDto GetSharePointUserRoles(SharePointUserDto sharePointUserDto);

        StatusDto UpdateSharePointUser(SharePointUserDto sharePointUserDto);

        StatusDto ChangeSharePointUserPassword(SharePointUserDto sharePointUserDto);

        StatusDto UpdateSharePointUserProperties(SharePointGeneralProfileDto userProfileDto);

        SharePointGeneralProfileDto GetSharePointUserProperties(SharePointGeneralProfileDto userProfileDto);

        ActiveDirectoryUsersListDto GetExistingSharePointUsers(ExistingSharePointUserDto orgDto);

        #region The users' actions' forms (a TransactionStatus code, or the outcome with what was found)

        /// <summary>
        /// Calls that change something return Task&lt;int&gt;, and reads return
        /// Task&lt;dynamic&gt;, so callers of the reads get no compile-time shape and must inspect
        /// the result.
        /// </summary>
        Task<int> SaveSharePointUser(SharePointUserDto sharePointUserDto, int siteId, int apiUserId);

        Task<dynamic> GetSharePointUserDetailsTransaction(int sharePointUserId, int siteId);

        Task<dynamic> GetSharePointUsersList(int siteId, SharePointUserSearchDto searchDto);

        Task<int> RemoveSharePointUser(int sharePointUserId, int siteId);

        /// <summary>
        /// The only async read here that returns a typed list. It overloads the synchronous
        /// GetSharePointUserRoles by taking a site id and user id instead of a DTO.
        /// </summary>
        Task<IList<SharePointRoleDto>> GetSharePointUserRoles(int siteId, int sharePointUserId);

        /// <summary>
        /// Takes the roles as a list of SharePointRoleDto, the same type the read above returns.
        /// </summary>
        Task<int> UpdateSharePointUserRoles(int siteId, int sharePointUserId, IList<SharePointRoleDto> roles);

        /// <summary>
        /// The site's administrator login keeps its password unless the restriction is overridden.
        /// </summary>
        Task<int> ChangePassword(int sharePointUserId, int siteId, string newPassword, bool isOverrideAdminResetRestriction);

        /// <summary>
        /// Takes both the profile DTO and the user and site ids, while the synchronous
        /// UpdateSharePointUserProperties takes the DTO alone.
        /// </summary>
        Task<int> UpdateProfileProperties(SharePointGeneralProfileDto userProfileDto, int sharePointUserId, int siteId);

        Task<dynamic> GetUserGeneralProfileDtail(int siteId, int sharePointUserId);

        /// <summary>
        /// The only async call that takes the caller's EnumRole, alongside the API user id.
        /// </summary>
        Task<dynamic> GetExistingSharePointUsersList(int siteId, int apiUserId, EnumRole role);

        #endregion
    }
}
