using System.Net.Http;
using System.Runtime.CompilerServices;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for user calls; each method is one request through the base class with no local
    /// checks or retries.
    /// </summary>
    public class SkypeUsersServiceClient : ServiceClientBase
    {
        #region Users

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserListModel GetAllSkypeUsers(SkypeUserSearchModel orgSearch)
        {
            // The search model is the request payload; paging and filters are whatever it carries.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetAll, orgSearch);
           return GetResultModel< SkypeUserListModel >(response);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserModel AddSkypeUser(SkypeUserModel orgData)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.Add , orgData);
            return GetResultModel<SkypeUserModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeUsers(int userId)
        {
            // The user id travels in the route, so no request body is sent.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.Delete(userId));
             return GetResultModel < StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserModel GetSkypeSkypeUsersDetail(int userId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetSkypeUsersById(userId));
            return  GetResultModel<SkypeUserModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeGeneralProfileModel GetUserGeneralProfile(int userId)
        {
            // GetUserGeneralProfile, GetAdvancedProperties and GetForwardingSettings take the id
            // as a string; the other id routes take an int.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.GetUserGeneralProfile(userId.ToString()));
            return GetResultModel<SkypeGeneralProfileModel>(response);
        }

       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateGeneralProfile(SkypeGeneralProfileModel model)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.UpdateGeneralProfile, model);
            return base.GetResultModel<StatusModel>(response);
        }

        /// <summary>
        /// Returns Skype User Advanced Settings 
        /// </summary>
        /// <param name="userId"> User Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeAdvancedSettingsModel GetUserAdvancedProperties(int userId)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.GetAdvancedProperties(userId.ToString()));
            return GetResultModel<SkypeAdvancedSettingsModel>(response);
        }

        /// <summary>
        /// Method to Update User Advanced Settings
        /// </summary>
        /// <param name="model">SkypeAdvancedSettingsModel Model</param>
        /// <returns>Status model </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateUserAdvancedProperties(SkypeAdvancedSettingsModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.UpdateAdvancedProperties, model);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsModel model)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.UpdateTelephonySettings, model);
            return base.GetResultModel<StatusModel>(response);
        }

        /// <summary>
        /// Policy settings use the advanced-settings model, but go to their own route, separate
        /// from UpdateAdvancedProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateSkypeUserPolicySettings(SkypeAdvancedSettingsModel model)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeUsers.UpdatePolicySettings, model);
            return base.GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel ChangePassword(SkypeUserChangePasswordModel model)
        {
            // The password model is handed to the request as it is; nothing here checks or changes
            // it.
            var response = GetResponse(ApiRoutes.SkypeUsers.ChangePassword, model);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateForwardCallingSettings(SkypeUserForwardingSettingsModel model)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.UpdateForwardingSettings,model);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserForwardingSettingsModel GetForwardCallingSettings(int userId)
        {
            var response = GetResponse(ApiRoutes.SkypeUsers.GetForwardingSettings(userId.ToString()));
            return GetResultModel<SkypeUserForwardingSettingsModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnableDisableUser(SkypeUserStatusModel inputModel)
        {
            // One call both enables and disables; which one happens is set by the status model,
            // not by the route.
            var response = GetResponse(ApiRoutes.SkypeUsers.UpdateUserStatus, inputModel);
            return GetResultModel<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeBulkUsersListModel CheckBulkSkypeUserFeasibility(SkypeBulkUsersListModel model)
        {
            // Returns a list model of the same type as the input, so the feasibility result per
            // user can come back on the same shape before AddBulk is called.
            var response = GetResponse(ApiRoutes.SkypeUsers.CheckBulkOperationFeasibility,model);
            return GetResultModel<SkypeBulkUsersListModel >(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeBulkUsersListModel AddBulkSkypeUser(SkypeBulkUsersListModel inputModel)
        {
            // Bulk add returns the list model rather than a single status, so results can differ
            // per user.
            var response = GetResponse(ApiRoutes.SkypeUsers.AddBulk, inputModel);
            return GetResultModel<SkypeBulkUsersListModel>(response);
        }
        #endregion  Users
    }
}
