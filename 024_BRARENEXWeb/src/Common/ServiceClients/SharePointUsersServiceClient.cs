using System.Net.Http;
using System.Net.Http.Headers;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method reads the result from the response body as the model it returns, blocking on
    /// Result until that finishes.
    /// </summary>
    public class SharePointUsersServiceClient : ServiceClientBase
    {
        #region Public_Methods

        /// <summary>
        /// A user is identified by both user id and site id, so the same user id may need a
        /// different site id for a different lookup.
        /// </summary>
        public SharePointUserModel GetUserDetail(int userId, int siteId)
        {
            // Ints are formatted into the query string, e.g. userId 7 and siteId 3 give
            // "?userId=7&siteId=3".
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_USER_DETAIL + "?userId=" + userId + "&siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointUserModel _Output = output.Content.ReadAsAsync<SharePointUserModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The search criteria go in the request body, hence POST for a read.
        /// </summary>
        public SharePointUsersModel GetAllUsers(SharePointUsersSearchModel searchModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_ALL_SPUSERS;
            HttpResponseMessage output = Post(serviceUrl, searchModel);
            SharePointUsersModel _Output = output.Content.ReadAsAsync<SharePointUsersModel>().Result;
            return _Output;
        }

        public SharePointUserModel AddUser(SharePointUserModel inputModel)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.ADD_USER;
            HttpResponseMessage output = Post(serviceUrl, inputModel);
            SharePointUserModel _Output = output.Content.ReadAsAsync<SharePointUserModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The key is named spUserId here, unlike the userId used by the read calls.
        /// </summary>
        public StatusModel DeleteSharePointUser(int spUserId, int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.DELETE_SP_USER + "?spUserId=" + spUserId + "&siteId=" + siteId;
            // No body is sent; the ids in the query string identify the user to remove.
            HttpResponseMessage output = Post(serviceUrl, null);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The password model is posted in the request body, not placed in the address.
        /// </summary>
        public StatusModel ChangePassword(SharePointUserChangePasswordModel model)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.SP_USER_CHANGE_PASSWORD;
            HttpResponseMessage output = Post(serviceUrl, model);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Saves a user's roles through the users module, separate from the group-role update in
        /// the groups client.
        /// </summary>
        public StatusModel SaveSharePointRoles(SharePointRoleListModel model)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.SAVE_SP_USER_ROLES;
            HttpResponseMessage output = Post(serviceUrl, model);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        public StatusModel UpdateGeneralProfile(SharePointGeneralProfileModel model)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.UPDATE_GENERAL_PROFILE;
            HttpResponseMessage output = Post(serviceUrl, model);
            StatusModel _Output = output.Content.ReadAsAsync<StatusModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Lists the roles available on a site, not those held by a user; see
        /// GetSharePointUserRoles for those.
        /// </summary>
        public SharePointRoleListModel GetAllRoles(int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_ALL_SP_ROLES + "?siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointRoleListModel _Output = output.Content.ReadAsAsync<SharePointRoleListModel>().Result;
            return _Output;
        }

        /// <summary>
        /// The parameter order here is siteId then userId, the reverse of GetUserDetail and
        /// GetUserGeneralProfile.
        /// </summary>
        public SharePointRoleListModel GetSharePointUserRoles(int siteId, int userId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_SP_USER_ROLES + "?siteId=" + siteId + "&userId=" + userId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointRoleListModel _Output = output.Content.ReadAsAsync<SharePointRoleListModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Same keys as GetUserDetail but a different action, returning the same model type.
        /// </summary>
        public SharePointUserModel GetUserGeneralProfile(int userId, int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_USER_GENERAL_PROFILE + "?userId=" + userId + "&siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            SharePointUserModel _Output = output.Content.ReadAsAsync<SharePointUserModel>().Result;
            return _Output;
        }

        /// <summary>
        /// Returns directory users rather than site users, keyed only by site.
        /// </summary>
        public ActiveDirectoryUsersListModel GetSharePointExistingUsers(int siteId)
        {
            string serviceUrl = Common.Constants.Config.ServiceRootUrl + Modules.SPUsers.BASE_SP_USER_URL + Actions.SPUsers.GET_SP_EXISTING_USERS + "?siteId=" + siteId;
            HttpResponseMessage output = Get(serviceUrl);
            ActiveDirectoryUsersListModel _Output = output.Content.ReadAsAsync<ActiveDirectoryUsersListModel>().Result;
            return _Output;
        }

        #endregion
    }
}
