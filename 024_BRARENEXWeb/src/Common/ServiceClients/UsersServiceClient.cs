using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Configurations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common;
using BRARENEX.Web.Models.BillingConfig;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for user accounts, passwords, ownership, billing settings and billing profiles. Ids
    /// and the action (change-password, change-ownership, enable, billing-settings…) go into the
    /// path of the back end's panel-users routes, while an operation or flag goes into the query.
    /// Values are joined into the address as they stand, with no escaping done in this class.
    /// </summary>
    public class UsersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Reterieves password for a user.
        /// </summary>
        /// <returns>status of the call</returns>
        public StatusModel ReterievePassword(string userName, string panelUrl)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixUserPassword, userName) + "?" + Constants.ReqParamUrl + "=" + panelUrl);
            //Call Get
            return HttpClient<StatusModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Confirms an action through hash provided in email.
        /// </summary>
        /// <returns>status of the call</returns>
        public Models.Auth.PasswordConfirmationModel ConfirmAction(string confirmationHash)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixAccountConfirmation, confirmationHash));
            //Call Get
            return HttpClient<Models.Auth.PasswordConfirmationModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Sends password for a user.
        /// </summary>
        /// <returns>status of the call</returns>
        public StatusModel SendPassword(string userName)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixUserNewPassword, userName));
            //Call Post
            return HttpClient<StatusModel>.PostData(uriBuilder, null);
        }

        /// <summary>
        /// Resumes Billing for a user. It checks for any pending invoices and calculate price for new cycle.
        /// </summary>
        /// <returns>status of the call</returns>
        public StatusModel UserResumeBillingCycle(int userId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixResumeBillingCycle, userId));
            //Call Post
            return HttpClient<StatusModel>.PostData(uriBuilder, null);
        }

        /// <summary>
        /// Add User
        /// </summary>
        /// <param name="user">User Detail Model</param>
        /// <returns>User Model</returns>
        public UserModel AddUser(UserModel user, string panelUrl = "")
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "?" + Constants.ReqParamUrl + "=" + panelUrl);

            //Call Post
            return HttpClient<UserModel>.PostData(uriBuilder, user);
        }

        /// <summary>
        /// Change Password
        /// </summary>
        /// <param name="userDetail">User Detail Model</param>
        /// <returns>Status Model</returns>
        public StatusModel ChangePassword(UserModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userDetail.Id + "/change-password");

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, userDetail);
        }

        /// <summary>
        /// Change Ownership
        /// </summary>
        /// <param name="userDetail">Change Ownership Model</param>
        /// <returns>Status Model</returns>
        public StatusModel ChangeOwnership(ChangeOwnershipModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userDetail.Id + "/change-ownership");

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, userDetail);
        }

        /// <summary>
        /// Disable User
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <param name="operationName">Operation Name</param>
        /// <returns>Status Model</returns>
        public StatusModel DisableUser(int userId, string operationName)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId + "/disable" + Constants.AddQueryParameters(Constants.APIOperation, operationName));

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, new { SendDisableEmail = false });
        }

        /// <summary>
        /// Enable User
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>Status Model</returns>
        public StatusModel EnableUser(int userId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId + "/enable");

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder);
        }

        /// <summary>
        /// Update User
        /// </summary>
        /// <param name="userDetail">User Detail Model</param>
        /// <returns>Status Model</returns>
        public StatusModel UpdateUser(UserModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userDetail.Id);

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, userDetail);
        }

        /// <summary>
        /// Update User Profile
        /// </summary>
        /// <param name="userProfileDetail">UserProfileModel</param>
        /// <returns>Status Model</returns>
        public StatusModel UpdateUserProfile(UserProfileModel userProfileDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixUserProfile, userProfileDetail.UserId));

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, userProfileDetail);
        }

        /// <summary>
        /// Update User Microsoft profile
        /// </summary>
        /// <param name="userProfileDetail">UserProfileModel</param>
        /// <returns>Status Model</returns>
        public StatusModel UpdateUserMicrosoftProfile(UserProfileModel userProfileDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixMicrosoftProfile, userProfileDetail.UserId));

            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, userProfileDetail);
        }

        /// <summary>
        /// Delete User
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>Status Model</returns>
        public StatusModel DeleteUser(int userId, bool advDelete = false, string panelUrl = "")
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId + "?" + Constants.ReqParamUrl + "=" + panelUrl + (advDelete ? "&advanceDelete=true" : ""));


            //Call Delete
            return HttpClient<StatusModel>.DeleteData(uriBuilder);
        }

        /// <summary>
        /// Get User Detail
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>UserModel</returns>
        public UserModel GetUserDetail(int userId, bool addRole = false)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId);
            // The roles query is appended only when it is asked for, so the default call fetches
            // the plain user record.
            if (addRole)
            {
                // The back end reads the roles flag as the segment after the user id
                // ("panel-users/{userId}/{addRole}").
                uriBuilder.Path += "/" + addRole;
            }
            //Call Get
            return HttpClient<UserModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Get User Billing Settings
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>BillingSettingsModel</returns>
        public BillingSettingsModel GetUserBillingSettings(int userId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId + "/billing-settings");

            //Call Get
            return HttpClient<BillingSettingsModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Get User Billing Details
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <returns>UserBillingDetailModel</returns>
        public UserBillingDetailModel GetUserBillingDetails(int userId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + "/" + userId + "/billing-detail");

            //Call Get
            return HttpClient<UserBillingDetailModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets all Users
        /// </summary>
        /// <returns>User model.</returns>
        public UsersModel GetAllUsers(UsersSearchModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers);
            //Add Filter Params if defined in search
            HttpClient<UsersSearchModel>.AddFilterParams(ref uriBuilder, userDetail);

            //Call Get
            return HttpClient<UsersModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets users of type customer
        /// </summary>
        /// <returns>User model.</returns>
        public UsersModel GetAllCustomers(UsersSearchModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserCustomers);
            //Add Filter Params if defined in search
            HttpClient<UsersSearchModel>.AddFilterParams(ref uriBuilder, userDetail);

            //Call Get
            return HttpClient<UsersModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets users of type staff
        /// </summary>
        /// <returns>User model.</returns>
        public UsersModel GetAllStaffMembers(UsersSearchModel userDetail)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserStaff);
            //Add Filter Params if defined in search
            HttpClient<UsersSearchModel>.AddFilterParams(ref uriBuilder, userDetail);

            //Call Get
            return HttpClient<UsersModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets users of a user
        /// </summary>
        /// <returns>User model.</returns>
        public UsersModel GetAllDecendentUsers(int userId = 0)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUsers + (userId > 0 ? Constants.AddQueryParameters("OwnerId", userId) : ""));

            //Call Get
            return HttpClient<UsersModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Checks Username availability
        /// </summary>
        /// <returns>Status model.</returns>
        public StatusModel IsUserNameAvailable(string userName)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixUser, userName));

            //Call Get: the back end answers true when a user already holds that name
            return new StatusModel { IsSuccess = !HttpClient<bool>.RetrieveData(uriBuilder) };
        }

        /// <summary>
        /// Gets user profile details
        /// </summary>
        /// <returns>User profile model.</returns>
        public UserProfileModel GetUserProfileDetails(int userId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + String.Format(Constants.APISuffixUserProfile, userId));

            //Call Get
            return HttpClient<UserProfileModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Add Biilling Profile
        /// </summary>
        /// <param name="billingProfile">Billing Proile Model</param>
        /// <returns>Billing Profile Model</returns>
        public BillingProfileModel AddBillingProfile(BillingProfileModel billingProfile)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles);

            //Call Post
            return HttpClient<BillingProfileModel>.PostData(uriBuilder, billingProfile);
        }

        /// <summary>
        /// Update Billing Profile
        /// </summary>
        /// <param name="billingProfile">Billing Proile Model</param>
        /// <returns>Status Model</returns>
        public StatusModel UpdateBillingProfile(BillingProfileModel billingProfile)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + "/" + billingProfile.Id);
            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder, billingProfile);
        }

        /// <summary>
        /// Activate Billing Profile
        /// </summary>
        /// <param name="billingProfileId">Biiling Profile Id</param>
        /// <returns>Status Model</returns>
        public StatusModel ActivateBillingProfile(int billingProfileId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + "/" + billingProfileId + "/activate");
            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder);
        }

        /// <summary>
        /// Deactivate Billing Profile
        /// </summary>
        /// <param name="billingProfileId">Biiling Profile Id</param>
        /// <returns>Status Model</returns>
        public StatusModel DeactivateBillingProfile(int billingProfileId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + "/" + billingProfileId + "/deactivate");
            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder);
        }

        /// <summary>
        /// Set Default Billing Profile
        /// </summary>
        /// <param name="billingProfileId">Biiling Profile Id</param>
        /// <returns>Status Model</returns>
        public StatusModel SetDefaultBillingProfile(int billingProfileId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + "/" + billingProfileId + "/default");
            //Call Put
            return HttpClient<StatusModel>.PutData(uriBuilder);
        }

        /// <summary>
        /// Delete Billing Profile
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <param name="billingProfileId">Billing Profile Id</param>
        /// <returns>Status Model</returns>
        public StatusModel DeleteBillingProfile(int userId, int billingProfileId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + "/" + billingProfileId + "?" + Constants.ReqParamUserId + "=" + userId);

            //Call Delete
            return HttpClient<StatusModel>.DeleteData(uriBuilder);
        }

        /// <summary>
        /// Gets Billing Profiles
        /// </summary>
        /// <returns>Billing profiles model.</returns>
        public BillingProfilesModel GetAllBillingProfiles(BillingProfileSearchModel billingProfile)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles);
            //Add Filter Params if defined in search
            HttpClient<BillingProfileSearchModel>.AddFilterParams(ref uriBuilder, billingProfile);

            //Call Get
            return HttpClient<BillingProfilesModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets Billing Profile details
        /// </summary>
        /// <returns>Billing profile model.</returns>
        public BillingProfileModel GetBillingProfileDetails(int billingProfileId)
        {
            //Create UriBuilder
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixBillingProfiles + (billingProfileId > 0 ? "/" + billingProfileId : ""));

            //Call Get
            return HttpClient<BillingProfileModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets Stats Details of Users
        /// </summary>
        /// <param name="statsType">Stats Type</param>
        public StatsListModel GetAllStats(string statsType = "")
        {
            //Create UriBuilder
            bool hasParam = statsType != "";
            // The stats type is the segment after the stats suffix; an empty statsType asks for
            // the back end's default ("Users-Customers").
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserStats + "/" + (hasParam ? statsType : "Users-Customers"));
            //Call Get
            return HttpClient<StatsListModel>.RetrieveData(uriBuilder);
        }

        /// <summary>
        /// Gets User Id By its Name
        /// </summary>
        /// <param name="userName">User Name</param>
        /// <param name="ownerId">Owner Id against the search would be performed</param>
        public int GetUserIdByName(string userName, int ownerId, string flag = "")
        {
            // no name names no user (the back end's list doesn't filter on an empty one)
            if (string.IsNullOrWhiteSpace(userName))
                return 0;
            //Create UriBuilder
            // The back end's user list, filtered by exact name under the owner.
            UriBuilder uriBuilder = new UriBuilder(APIUrl + Constants.APISuffixUserId + Constants.AddQueryParameters(Constants.APIOperationUserNameAvailability, userName) + "&ExactNameMatch=true&OwnerId=" + ownerId + (flag != "" ? "&flag=" + flag : ""));
            //Call Get
            var users = HttpClient<UsersModel>.RetrieveData(uriBuilder);
            return users == null || users.Users == null || users.Users.Count == 0 ? 0 : users.Users[0].UserId;
        }

        /// <summary>
        /// The user's largest disk users of the module (the disk usage report), the largest first.
        /// </summary>
        public IList<UsageModel> ListTopResourceDiskUsage(int userId, string moduleName, int pageSize)
        {
            var report = new ConfigurationServiceClient().DiskSpaceGraph(new UsageSearchModel { OwnerId = userId, ModuleName = moduleName, Flag = false.ToString() });
            return Top(report == null ? null : report.DiskReport, pageSize);
        }

        /// <summary>
        /// The user's largest bandwidth users of the module (the bandwidth usage report), the largest first.
        /// </summary>
        public IList<UsageModel> ListTopResourceBandwidthUsage(int userId, string moduleName, int pageSize)
        {
            var report = new ConfigurationServiceClient().BandwidthGraph(new UsageSearchModel { OwnerId = userId, ModuleName = moduleName, Flag = false.ToString() });
            return Top(report == null ? null : report.BandwidthReport, pageSize);
        }

        private static IList<UsageModel> Top(IList<UsageModel> usages, int count)
        {
            return (usages ?? new List<UsageModel>()).OrderByDescending(u => u.Value).Take(count).ToList();
        }

        #region Users with their roles

        /// <summary>
        /// The panel's users, each with its role.
        /// </summary>
        public List<UserModel> ListAllUsers()
        {
            return WithRoles(GetAllUsers(new UsersSearchModel()));
        }

        /// <summary>
        /// The users whose name holds the term, each with its role.
        /// </summary>
        public List<UserModel> GetUserRolesAutoComplete(string term)
        {
            return WithRoles(GetAllUsers(new UsersSearchModel { UserName = term }));
        }

        private static List<UserModel> WithRoles(UsersModel users)
        {
            var list = (users?.Users ?? new List<UserModel>()).ToList();
            foreach (var user in list.Where(u => u.RoleId > 0 && u.Roles.Count == 0))
            {
                user.Roles.Add(new Models.UserRole.UserRoleModel { RoleId = user.RoleId, DisplayName = user.RoleName, Domain = "" });
            }
            return list;
        }

        #endregion
    }
}
