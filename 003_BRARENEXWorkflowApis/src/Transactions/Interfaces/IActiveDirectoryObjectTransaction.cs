using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Operations on single directory objects, mostly keyed by object id or distinguished name.
    /// </summary>
    public interface IActiveDirectoryObjectTransaction
    {
        ActiveDirectoryObjectDto AddActiveDirectoryObject(ActiveDirectoryObjectDto activeDirectoryObjectDto, ServerRoleDto serverRoleDetails);
        /// <summary>
        /// An objectType of 0 is what callers get when they leave the type out.
        /// </summary>
        ActiveDirectoryObjectDto GetActiveDirectoryObjectDetails(int adObjectId, int objectType = 0, bool withMembers = false);
        StatusDto DeleteActiveDirectoryObject(int adObjectId);
        ActiveDirectoryObjectListDto GetAllActiveDirectoryObjects(ActiveDirectoryObjectSearchDto searchDetails);
        ActiveDirectoryGeneralProfileDto GetActiveDirectoryObjectGeneralProfile(ActiveDirectoryObjectDto userDto);
        StatusDto UpdateGeneralProperties(string userDn, ActiveDirectoryGeneralProfileDto userProfileDto);
        StatusDto ChangeUserPassword(string userDn, ActiveDirectoryChangePasswordDto userPassDto);
        /// <summary>
        /// The object is identified by both its UPN and its distinguished name, within the given
        /// server role.
        /// </summary>
        StatusDto EnableDisableActiveDirectoryObject(int serverRoleId, string userUPN, string userDN, ActiveDirectoryObjectStatusDto statusDto);
        /// <summary>
        /// Group membership and group admin changes each take one input object.
        /// </summary>
        StatusDto UpdateGroupMembers(GroupMembersDto input);
        StatusDto UpdateGroupAdmin(GroupAdminDto input);

    }
}
