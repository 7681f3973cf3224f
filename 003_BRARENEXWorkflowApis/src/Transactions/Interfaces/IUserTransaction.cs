using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using System;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for user accounts, profiles, billing profiles and authentication.
    /// </summary>
    public interface IUserTransaction
    {
        AddUserDto AddUser(AddUserDto user);

        AddUserDto UpdateUser(AddUserDto user);

        /// <summary>
        /// The acting API user comes first and the target user second.
        /// </summary>
        StatusDto DeleteUser(int apiUserId, int userId);

        /// <summary>
        /// addRole defaults to false.
        /// </summary>
        UserDto GetUserDetails(int userId, bool addRole = false);

        UserBillingDetailDto GetUserBillingDetails(int userId);

        UsersDto GetAllUsers(UsersSearchDto user);

        StatusDto IsLoginNameAvailable(string userName);

        /// <summary>
        /// Takes the raw user name and password.
        /// </summary>
        UserDto AuthenticateUser(string userName, string password);

        StatusDto ChangeOwnership(int userId);

        StatusDto UpdateUserProfile(UserProfileDto userProfile);
        
        StatusDto UpdateUserMicrosoftProfile(UserMicrosoftProfileDto userProfile);

        UserProfileDto GetUserProfileDetails(int userId);

        BillingProfileDto AddBillingProfile(BillingProfileDto profile);

        StatusDto UpdateBillingProfile(BillingProfileDto profile);

        StatusDto ActivateDeactivateBillingProfile(int billingProfileId, bool isActivate, int modifiedBy);

        /// <summary>
        /// Parameter UserId is capitalised unlike the others; the acting user is passed separately
        /// as modifiedBy.
        /// </summary>
        StatusDto SetDefaultBillingProfile(int UserId, int billingProfileId, int modifiedBy);

        StatusDto DeleteBillingProfile(int apiUserId, int billingProfileId);

        BillingProfileDto GetBillingProfileDetails(int billingProfileId);

        BillingProfilesDto GetAllBillingProfiles(BillingProfileSearchDto profile);

        /// <summary>
        /// Returns a nullable date, so callers must handle null.
        /// </summary>
        DateTime? UpdateBilligStatusStartDate(UserBillingDetailDto userDto);

        string UpdateBilligStatus(UserBillingDetailDto userDto);

        StatsListDto ListStats(StatsSearchDto statsSearchDto);
        
        /// <summary>
        /// flag defaults to true.
        /// </summary>
        UserDto ReterievePassword(string userName, bool flag = true);
        
        int GetHostId();
        
        StatusDto VerifyAuthSettings(VerifyAuthSettingsDto settings);
    }
}
