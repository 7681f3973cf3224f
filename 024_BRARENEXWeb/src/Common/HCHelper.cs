using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Shared;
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
        /// The status is passed by reference so the caller receives any error.
        /// </summary>
        public static void ValidateUserAndInitSession(TokenModel tokenDetail, ref ErrorMsgModel status)
        {
        }

        #endregion

    }
}
