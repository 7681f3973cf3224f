using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using System;
using System.Web;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Static helpers for the API base path, the caller's IP address and session start-up.
    /// </summary>
    public class HCHelper
    {
        #region Get data

        public static string GetAPIBasePath()
        {
            return null;
        }

        public static string GetIpAddress()
        {
            return null;
        }

        #endregion

        #region Void

        /// <summary>
        /// The status is passed by reference so the caller receives any error. A token the back end issued
        /// starts the signed-in session: the token first (the calls for the user's details carry it), then the
        /// user's name, then the user, settings and billing values (<see cref="SessionObjects.InitSession"/>).
        /// </summary>
        public static void ValidateUserAndInitSession(TokenModel tokenDetail, ref ErrorMsgModel status)
        {
            if (tokenDetail == null || string.IsNullOrEmpty(tokenDetail.AuthToken) || tokenDetail.UserId < 1)
            {
                status.IsSuccess = false;
                status.ErrorDesc = tokenDetail != null && !string.IsNullOrEmpty(tokenDetail.ErrorDesc)
                    ? tokenDetail.ErrorDesc
                    : Localizer.T("login", "InvalidLogin");
                return;
            }

            SessionObjects.UserToken = tokenDetail.AuthToken;
            var usersServiceClient = new UsersServiceClient();
            var user = usersServiceClient.GetUserDetail(tokenDetail.UserId);
            if (user == null || user.UserId != tokenDetail.UserId)
            {
                SessionObjects.Dispose();
                status.IsSuccess = false;
                status.ErrorDesc = Localizer.T("login", "InvalidLogin");
                return;
            }

            // the user's name goes with its token from here on: a token alone is a defaulter's, refused the display settings
            SessionObjects.UserName = user.UserName;
            SessionObjects.InitSession(new UserDetailsModel
            {
                AuthToken = tokenDetail.AuthToken,
                UserInfo = user,
                UserSettings = new DisplaySettingsServiceClient().GetUserSettings(),
                BillingConfig = usersServiceClient.GetUserBillingSettings(user.UserId)
            });
            SessionObjects.UserRoleSystemName = user.UserRoleSystemName;
            status.IsSuccess = true;
        }

        #endregion

    }
}
