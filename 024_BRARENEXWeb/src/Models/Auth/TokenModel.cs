/*
 * Adds an auth token, its user id, expiry value and issue time to the status fields inherited from
 * StatusModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Auth
{
    public class TokenModel : StatusModel
    {
        public int UserId { get; set; }
        public string AuthToken { get; set; }
        public int ExpiresIn { get; set; }
        public string IssuedOn { get; set; }
    }
}
