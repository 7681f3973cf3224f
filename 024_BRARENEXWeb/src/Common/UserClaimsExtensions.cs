using System.Security.Principal;
using BRARENEX.Web.Common;

namespace BRARENEX.Web
{
    /// <summary>
    /// The claims (id, name, role) of the user a request runs for.
    /// </summary>
    public static class UserClaimsExtensions
    {
        /// <summary>
        /// The signed-in user of the request, from the session values set at sign-in.
        /// </summary>
        public static UserContext GetUserClaims(this IPrincipal user)
        {
            return UserContext.FromSession();
        }
    }
}
