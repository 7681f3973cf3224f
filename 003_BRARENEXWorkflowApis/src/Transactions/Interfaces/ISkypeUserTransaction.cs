using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for Skype for Business users and their settings, including bulk creation.
    /// </summary>
    public interface ISkypeUserTransaction
    {
        SkypeUserDto AddSkypeUser(SkypeUserDto skypeUserDto, ServerRoleDto serverRoleDetails);

        SkypeUserListDto ListSkypeUsers(SkypeUserSearchDto searchDetails);

        SkypeUserDto GetSkypeUserDetails(int skypeUserId);

        StatusDto DeleteSkypeUser(SkypeUserDeleteDto deleteSkypeUser);

        SkypeUserGeneralProfileDto GetSkypeUserProperties(SkypeUserGeneralProfileDto userProfileDto);

        StatusDto UpdateSkypeUserProperties(SkypeUserGeneralProfileDto userProfileDto);

        StatusDto ChangeSkypeUserPassword(SkypeUserChangePasswordDto userPassDto);

        StatusDto UpdateSkypeUserAdvancedSettings(SkypeUserAdvancedPropertiesDto advPropertiesDto);

        StatusDto UpdateSkypeUserStatus(SkypeUserStatusDto userStatusDto);

        StatusDto UpdateSkypeUserForwardingSettings(SkypeUserForwardingSettingsDto userForwardingDto);

        SkypeUserForwardingSettingsDto GetSkypeUserForwardingSettings(int userId);

        SkypeUserAdvancedPropertiesDto GetSkypeUserAdvancedSettings(int userId);

        /// <summary>
        /// Checks a bulk list before AddBulkSkypeUsers; both return the same list type so the
        /// checked list can be passed on.
        /// </summary>
        SkypeBulkUsersListDto CheckBulkSkypeUsersFeasibility(SkypeBulkUsersFeasibilityDto input);

        /// <summary>
        /// The server role details say which Skype server role the users are created on.
        /// </summary>
        SkypeBulkUsersListDto AddBulkSkypeUsers(SkypeBulkUsersListDto inputDto, ServerRoleDto serverRoleDetails);

        StatusDto UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsDto telephonySettingsDto);

        StatusDto UpdateSkypeUserPolicySettings(SkypeUserPolicySettingsDto userPolicySettingsDto);

        /// <summary>
        /// The user as the users' routes read it (none when there is no such user).
        /// </summary>
        SkypeUserModel GetSkypeUserModelById(int skypeUserId);

        /// <summary>
        /// Keeps the user's values as the route changed them.
        /// </summary>
        void UpdateSkypeUser(SkypeUserModel skypeUser);

        /// <summary>
        /// Keeps the user principal name the SIP service gave the user.
        /// </summary>
        void ChangeRUser(int skypeUserId, string userPrincipalName);

        /// <summary>
        /// Keeps the line URI the user was given.
        /// </summary>
        void ChangeLineUri(int skypeUserId, string lineUri);

        /// <summary>
        /// Removes the user the SIP service no longer holds.
        /// </summary>
        void MakeUserDeleted(int skypeUserId);

        /// <summary>
        /// The Skype users a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        System.Collections.Generic.IList<SkypeUserDto> SkypeUsers { get; set; }

        /// <summary>
        /// Load every Skype user, or the organization's, into SkypeUsers.
        /// </summary>
        System.Collections.Generic.IList<SkypeUserDto> GetAllSkypeUsers();
        System.Collections.Generic.IList<SkypeUserDto> GetAllSkypeUsersForOrg(int organizationId);
    }
}
