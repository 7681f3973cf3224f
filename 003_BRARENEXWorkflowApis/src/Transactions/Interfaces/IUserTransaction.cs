using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;
using System;
using System.Collections.Generic;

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

        /// <summary>
        /// The owners of the organizations of that name placed on the server, with their details.
        /// </summary>
        System.Collections.Generic.List<UserDto> GetUserDetailByServerIdsAndOrganizationName(int serverId, string organizationName);

        UserBillingDetailDto GetUserBillingDetails(int userId);

        UsersDto GetAllUsers(UsersSearchDto user);

        /// <summary>
        /// True when a user (not deleted) holds the login name.
        /// </summary>
        bool IsLoginNameAvailable(string userName);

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

        #region The panel-users actions' forms

        // ownerId is the caller's account (its own, or its owner's for a sub-admin) and
        // conditionalApiUserId the caller (0 for the host): a caller reaches the users of its
        // account's hierarchy; apiUserId is recorded as who made the change.

        /// <summary>
        /// True when no user (not deleted) holds the login name.
        /// </summary>
        bool IsLegalNameAvailable(string userName);

        /// <summary>
        /// True when a user the parent owns holds the name.
        /// </summary>
        bool IsDirectChildExists(string userName, int parentId);

        /// <summary>
        /// True when a user further down the parent's hierarchy (below its own users) holds the name.
        /// </summary>
        bool IsNotDescendant(string userName, int parentId);

        /// <summary>
        /// The code as given when no user holds it, else a new one.
        /// </summary>
        string CheckUniqueCode(string uniqueCode);

        StatusDto AssignRoleToUser(AssignRole assignRole);

        UserDto UpdateUser(UserUpdateDto user, int userId, int ownerId, int apiUserId);

        void UpdateParentUserRoleAndCreationDate(int userId);

        StatusDto DisableUser(int userId, int ownerId, int apiUserId, bool sendDisableEmail);

        StatusDto EnableUser(int userId, int ownerId, int apiUserId);

        StatusDto ChangeUserPassword(int userId, int ownerId, UserChangePasswordDto password, int apiUserId);

        UserDto GetUserById(int userId, int ownerId, int conditionalApiUserId);

        /// <summary>
        /// The role of each of the users.
        /// </summary>
        IList<UserRoleDto> GetUserPrimaryRoleById(List<int> userIds);

        StatusDto DeleteUserById(int userId, int ownerId, int apiUserId, bool keepResources, bool keepLoginName, int conditionalApiUserId, bool advanceDelete);

        UsersDto GetAllUsers(UsersSearchDto search, int ownerId, int conditionalApiUserId);

        UserBillingDetailDto GetUserBillingDetailsById(int userId, int ownerId);

        /// <summary>
        /// True when the user is the account itself (not one of its sub-admins) and the caller reaches it.
        /// </summary>
        bool IsUserPrimaryAdmin(int userId, int ownerId, int conditionalApiUserId);

        StatusDto ResumeBillingCycle(int userId, int ownerId, int apiUserId);

        StatusDto UpdateUserProfile(UserProfileDto userProfile, int ownerId, int apiUserId, int userId);

        UserProfileDto GetUserProfileDetails(int userId, int apiUserId);

        StatusDto UpdateUserMicrosoftProfile(UserMicrosoftProfileDto userProfile, int ownerId, int apiUserId, int userId);

        BillingProfileDto AddBillingProfile(BillingProfileDto profile, int ownerId, int apiUserId);

        StatusDto UpdateBillingProfile(BillingProfileDto profile, int apiUserId, int billingProfileId, int ownerId);

        StatusDto ActivateOrDeactivateBillingProfile(int billingProfileId, bool isActivate, int apiUserId, int ownerId);

        StatusDto UpdateDefaultBillingProfile(int billingProfileId, int apiUserId, int ownerId, int conditionalApiUserId);

        BillingProfileDto GetBillingProfileById(int billingProfileId, int apiUserId, int ownerId);

        BillingProfilesDto GetAllBillingProfiles(BillingProfileSearchDto profile, int ownerId, int apiUserId);

        StatusDto DeleteBillingProfileById(int billingProfileId, int apiUserId, int ownerId, int conditionalApiUserId);

        #endregion

        #region Passwords

        /// <summary>
        /// Sends the user the link to confirm a password request; urlQuery is the link's query.
        /// </summary>
        StatusDto PasswordConfirmation(string userName, string urlQuery);

        /// <summary>
        /// The user (not deleted) with the login name, or null.
        /// </summary>
        UserDto GetUserByIdentity(string userName);

        /// <summary>
        /// Sends the user the link to set a new password.
        /// </summary>
        StatusDto NewPasswordConfirmation(string userName, string urlQuery);

        /// <summary>
        /// An access token for the user, made from a confirmed link.
        /// </summary>
        string CreateToken(int userId, string confirmationHash);

        UserDto UpdateConfirmedUser(UserDto user);

        /// <summary>
        /// Gives the user a new password and sends it by e-mail.
        /// </summary>
        StatusDto ResetAndSendPasswordToUser(string userName);

        #endregion
    
        #region Request

        /// <summary>
        /// The request the user transaction serves: the user who asked, its id, the customer it acts for and the request's id.
        /// </summary>
        string RequestedBy { get; }

        int RequestedByUserId { get; }

        string RequestedByClientId { get; }

        string TransactionId { get; }

        #endregion

        #region Services (the suspend/resume cascades)

        System.Collections.Generic.IEnumerable<BRARENEX.DAL.tbl_LiveMachines> GetALLMachinesByUserId(int userId);

        System.Collections.Generic.IEnumerable<BRARENEX.DAL.tbl_LiveMachines> Resources(int userId, int vmType);

        System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetOwnersServers_Result> GetServersByOwner(int ownerId);

        System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetChildUsers_Result> GetAllChildUsersByParentId(int parentId);

        bool UpdateUser(BRARENEX.DAL.tbl_Users user);

        #endregion
    }

    public static class UserTransactionQueries
    {
        /// <summary>
        /// The first user that matches, or null.
        /// </summary>
        public static BRARENEX.DAL.Entities.User Retrieve(this IUserTransaction users, System.Linq.Expressions.Expression<System.Func<BRARENEX.DAL.Entities.User, bool>> where)
        {
            using (var scope = new BRARENEX.DAL.Core.UnitOfWorkScope(true))
            {
                return scope.Repository<BRARENEX.DAL.Entities.User>().FirstOrDefault(where);
            }
        }
    }
}
