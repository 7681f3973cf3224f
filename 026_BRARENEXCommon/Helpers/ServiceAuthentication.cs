using System.Web;
using BRARENEX.Common.Constants;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// How a call to the back end carries the signed-in user: the "authToken" header holding
    /// "userName:token" (or the token alone when no user name is kept), from the session values
    /// that sign-in stores.
    /// </summary>
    public static class ServiceAuthentication
    {
        public const string HeaderName = "authToken";

        /// <summary>
        /// The header's value for the current request; null outside a request or before sign-in.
        /// </summary>
        public static string GetHeaderValue()
        {
            var context = HttpContext.Current;
            if (context == null || context.Session == null)
            {
                return null;
            }

            var token = context.Session[CommonConstants.UserTokenPropertyName] as string;
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }

            var userName = context.Session[CommonConstants.UserNamePropertyName] as string;
            return string.IsNullOrEmpty(userName) ? token : userName + ":" + token;
        }
    }
}
