using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    public static partial class ApiRoutes
    {
        /// <summary>
        /// The users of a SharePoint site (SharePointUserController, prefix "sharepoint"), and the
        /// licence check of a user's licensed feature (LicenseController, prefix "license").
        /// </summary>
        public static class SharePointUsers
        {
            public static readonly ApiRoute GetAll = new ApiRoute(HttpMethod.Get, "sharepoint/sites/{SiteId}/users");
            public static readonly ApiRoute Add = new ApiRoute(HttpMethod.Post, "sharepoint/sites/{SiteId}/users");
            public static readonly ApiRoute CheckLicense = new ApiRoute(HttpMethod.Post, "license/check");

            public static ApiRoute GetById(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users/" + userId);
            }

            public static ApiRoute Delete(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Delete, "sharepoint/sites/" + siteId + "/users/" + userId);
            }

            public static ApiRoute ChangePassword(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Put, "sharepoint/sites/" + siteId + "/users/" + userId + "/change-password");
            }

            public static ApiRoute GetRoles(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users/" + userId + "/roles");
            }

            public static ApiRoute SaveRoles(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Post, "sharepoint/sites/" + siteId + "/users/" + userId + "/roles");
            }

            public static ApiRoute UpdateGeneralProfile(int siteId, int userId)
            {
                return new ApiRoute(HttpMethod.Put, "sharepoint/sites/" + siteId + "/users/" + userId + "/general-profile");
            }

            public static ApiRoute GetExisting(int siteId)
            {
                return new ApiRoute(HttpMethod.Get, "sharepoint/sites/" + siteId + "/users/existing");
            }
        }
    }
}
