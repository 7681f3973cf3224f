using System;
using System.Security.Claims;
using System.Security.Principal;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    /// <summary>
    /// The caller's id as the controllers read it from the request's identity
    /// (RequestContext.Principal.Identity.GetUserId&lt;int&gt;()).
    /// </summary>
    public static class IdentityExtensions
    {
        /// <summary>
        /// The identity's name identifier claim (the token's user id, set by AuthenticateAttribute)
        /// as a T; default(T) when it has none.
        /// </summary>
        public static T GetUserId<T>(this IIdentity identity) where T : IConvertible
        {
            var claim = (identity as ClaimsIdentity)?.FindFirst(ClaimTypes.NameIdentifier);
            return claim == null ? default(T) : (T)Convert.ChangeType(claim.Value, typeof(T));
        }
    }
}
