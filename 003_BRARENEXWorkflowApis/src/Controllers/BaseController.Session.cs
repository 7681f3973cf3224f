using System.Linq;
using System.Net;
using BRARENEX.DAL;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The caller's session as the auto sign-up routes name it: the token its request carries.
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// The session of the request: its token (the header "authToken", "user:token" or the token alone).
        /// </summary>
        protected SessionInformation GetSessionInformation()
        {
            string header = null;
            if (Request != null && Request.Headers.TryGetValues("authToken", out var values))
            {
                header = values.FirstOrDefault();
            }
            var token = header != null && header.Contains(":") ? header.Split(':')[1] : header;
            return new SessionInformation { SessionId = token };
        }

        /// <summary>
        /// The answer of a status code alone (JSON, as its text).
        /// </summary>
        protected JObject DefaultResponse(HttpStatusCode statusCode)
        {
            return JObject.FromObject(new { status = new { code = statusCode } });
        }
    }

    public class SessionInformation
    {
        public string SessionId { get; set; }
    }

    /// <summary>
    /// Whether a session is signed in: a live (not revoked) token of that value.
    /// </summary>
    public static class SessionWrapper
    {
        public static bool IsLogin(string sessionId)
        {
            var token = TokenDal.GetById(sessionId);
            return token != null && !token.IsRevoked;
        }
    }
}
