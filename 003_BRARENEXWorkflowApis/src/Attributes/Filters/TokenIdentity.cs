using System.Security.Claims;
using System.Security.Principal;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    /// <summary>
    /// The identity the token check gives a request: the caller's name, and the token's user id as
    /// its name identifier claim.
    /// </summary>
    public class TokenIdentity : GenericIdentity, BRARENEX.Workflow.Services.IIdentity
    {
        public TokenIdentity(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The token's user id (the name identifier claim); 0 when the request has no user token.
        /// </summary>
        public int UserId
        {
            get
            {
                int userId;
                var claim = FindFirst(ClaimTypes.NameIdentifier);
                return claim != null && int.TryParse(claim.Value, out userId) ? userId : 0;
            }
        }
    }
}
