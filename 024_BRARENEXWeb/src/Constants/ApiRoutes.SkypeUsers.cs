using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// Skype users (SkypeUserController, prefix "skype/users"), and the assignments of server
        /// items to a user (SkypeServerController, prefix "skype-server"). An update takes the
        /// user's id from the model (SkypeUserId; UserId for the status and the assignments).
        /// </summary>
        public static class SkypeUsers
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "skype/users");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "skype/users");
            public static readonly ApiRoute UpdateGeneralProfile = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/general-profile");
            public static readonly ApiRoute UpdateAdvancedProperties = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/advanced-properties");
            public static readonly ApiRoute UpdateTelephonySettings = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/telephony-settings");
            public static readonly ApiRoute UpdatePolicySettings = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/policy-settings");
            public static readonly ApiRoute ChangePassword = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/change-password");
            public static readonly ApiRoute UpdateForwardingSettings = new ApiRoute(HttpMethod.Put, "skype/users/{skypeUserId}/forwarding");
            public static readonly ApiRoute UpdateUserStatus = new ApiRoute(HttpMethod.Put, "skype/users/{userId}/status");
            public static readonly ApiRoute CheckBulkOperationFeasibility = new ApiRoute(HttpMethod.Put, "skype/users/bulk/feasibility");
            public static readonly ApiRoute AddBulk = new ApiRoute(HttpMethod.Post, "skype/users/bulk");
            public static readonly ApiRoute AssignLineURI2User = new ApiRoute(HttpMethod.Post, "skype-server/line-uris/{userId}/assign");
            public static readonly ApiRoute AssignServerApplicationServices2User = new ApiRoute(HttpMethod.Post, "skype-server/application-services/{userId}/assign");
            public static readonly ApiRoute AssignServerPools2User = new ApiRoute(HttpMethod.Post, "skype-server/registrar-pools/{userId}/assign");
            public static readonly ApiRoute AssignUserPolicies = new ApiRoute(HttpMethod.Post, "skype-server/user-policies/{userId}/assign");

            public static ApiRoute Delete(int skypeUserId)
            {
                return new ApiRoute(HttpMethod.Delete, "skype/users/" + skypeUserId);
            }

            public static ApiRoute GetSkypeUsersById(int skypeUserId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/users/" + skypeUserId);
            }

            public static ApiRoute GetUserGeneralProfile(string skypeUserId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/users/" + System.Uri.EscapeDataString(skypeUserId) + "/general-profile");
            }

            public static ApiRoute GetAdvancedProperties(string skypeUserId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/users/" + System.Uri.EscapeDataString(skypeUserId) + "/advanced-properties");
            }

            public static ApiRoute GetForwardingSettings(string skypeUserId)
            {
                return new ApiRoute(HttpMethod.Get, "skype/users/" + System.Uri.EscapeDataString(skypeUserId) + "/forwarding");
            }
        }
    }
}
