using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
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
            // Adds an optional organization filter: orgId 0 is sent as an empty "&orgId=" value.
            // Blank text is passed through unchanged, so null or whitespace reaches the query as
            // sent. Example: text " Ann ", org 5 gives "&text=ann&orgId=5".
            var data = " ?offset" + "=" + orgSearch.Offset +
                "&jtStartIndex" + "=" + orgSearch.jTStartIndex +
                "&jtPageSize" + "=" + orgSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.SearchText) ? orgSearch.SearchText.ToLower().Trim() : orgSearch.SearchText) +
                "&orgId" + "=" + (orgSearch.OrganizationId != 0 ? orgSearch.OrganizationId.ToString() : null); ;
            // Neither text nor orgId is URL encoded.
            var response = MakeGETrequest("api/users" + data);
            var roles = Parser.Parse<ActiveDirectoryUserListModel>(response);

            return roles;
        }



        /// <summary>
        /// add a new ADuser
        /// </summary>
        /// <param name="orgData"></param>
        /// <returns>ActiveDirectoryUserModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserModel AddActiveDirectoryUser(ActiveDirectoryAddUserModel orgData)
        {
            // Sends an add-user model but parses the reply as a user model.
            var response = MakePOSTrequest("api/users/user", Parser.GetJsonString(orgData));
            return Parser.Parse<ActiveDirectoryUserModel>(response);
        }

        /// <summary>
        /// Deletes AD user by passing userId and returns jsonresult
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteActiveDirectoryUsers(int userId)
        {
            var response = MakeDELETErequest("api/users/user/" + userId);
            return Parser.Parse<StatusModel>(response);

        }

        /// <summary>
        /// Get AD user detail
        /// </summary>
        /// <param name="userId"></param>
        /// <returns>ActiveDirectoryUserModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryUserModel GetActiveDirectoryUsersDetail(int userId)
        {
            var response = MakeGETrequest("api/users/user/" + userId);
            var adData = Parser.Parse<ActiveDirectoryUserModel>(response);
            return adData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveDirectoryGeneralProfileModel GetUserGeneralProfile(int userId)
        {
            var response = MakeGETrequest("api/users/user/" + userId + "/profile");
            var repositoryData = Parser.Parse<ActiveDirectoryGeneralProfileModel>(response);
            return repositoryData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel UpdateGeneralProfile(EditActiveDirectoryUserModel model)
        {
            // The profile path ends in a trailing slash and the body is model.ToEntity(), not the
            // edit model itself.
            var response = MakePOSTrequest("api/users/user/" + model.UserId + "/profile/", Parser.GetJsonString(model.ToEntity()));
            return Parser.Parse<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel ChangePassword(ActiveDirectoryUserChangePasswordModel model)
        {
            // The whole password model, including its contents, is serialized into the POST body.
            var response = MakePOSTrequest("api/users/user/" + model.ActiveDirectoryUserId + "/change-password/", Parser.GetJsonString(model));
            return Parser.Parse<StatusModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel EnableDisableUser(ActiveDirectoryUserStatusModel inputModel)
        {
            // Enabling or disabling uses PUT on the user path, unlike other updates in these
            // clients, which use POST.
            var response = MakePUTrequest("api/users/user/" + inputModel.UserId, Parser.GetJsonString(inputModel));
            return Parser.Parse<StatusModel>(response);
        }
    }
}
