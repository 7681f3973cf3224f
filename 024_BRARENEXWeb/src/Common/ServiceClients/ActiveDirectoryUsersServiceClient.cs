using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for directory user endpoints: list, add, delete, detail, profile, password and
    /// enabled state.
    /// </summary>
    public class ActiveDirectoryUsersServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserListModel GetAllActiveDirectoryUsers(ActiveDirectoryObjectSearchModel orgSearch)
        {
            // the back end's users of the organization (its sub-OU when one is named), a page at a time
            return HttpRequestHelper<ActiveDirectoryUserListModel, ActiveDirectoryObjectSearchModel>.Instance.Urlsetting(new HcUriBuilder(BaseUri, "active-directory/users"), orgSearch)
                .HttpMethod(BRARENEX.Common.HttpRequest.Method.HttpMethod.Get).Run();
        }



        /// <summary>
        /// add a new ADuser
        /// </summary>
        /// <param name="orgData"></param>
        /// <returns>ActiveDirectoryUserModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserModel AddActiveDirectoryUser(ActiveDirectoryAddUserModel orgData)
        {
            // Sends an add-user model but parses the reply as a user model; the back end sends no
            // success flag on a refusal: the outcome is the answer's status
            return SendStatus<ActiveDirectoryUserModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(BaseUri, "active-directory/users"), orgData);
        }

        /// <summary>
        /// Deletes AD user by passing userId and returns jsonresult
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteActiveDirectoryUsers(int userId)
        {
            // a user is deleted as the directory's other objects are
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(BaseUri, "active-directory/objects/" + userId));

        }

        /// <summary>
        /// Get AD user detail
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>ActiveDirectoryUserModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserModel GetActiveDirectoryUsersDetail(int userId)
        {
            return SendStatus<ActiveDirectoryUserModel>(System.Net.Http.HttpMethod.Get, new HcUriBuilder(BaseUri, "active-directory/users/" + userId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditActiveDirectoryUserModel GetUserGeneralProfile(int userId)
        {
            // the route answers the user's name with the profile under GeneralProfile
            return SendStatus<EditActiveDirectoryUserModel>(System.Net.Http.HttpMethod.Get, new HcUriBuilder(BaseUri, "active-directory/users/" + userId + "/general-profile"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateGeneralProfile(EditActiveDirectoryUserModel model)
        {
            // the body is the edit model: the profile under GeneralProfile
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(BaseUri, "active-directory/users/" + model.UserId + "/general-profile"), model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel ChangePassword(ActiveDirectoryUserChangePasswordModel model)
        {
            // The whole password model, including its contents, is serialized into the PUT body.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(BaseUri, "active-directory/users/" + model.ActiveDirectoryUserId + "/change-password"), model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnableDisableUser(ActiveDirectoryUserStatusModel inputModel)
        {
            // Enabling or disabling uses PUT on the user's status path.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(BaseUri, "active-directory/users/" + inputModel.UserId + "/status"), inputModel);
        }
    }
}
