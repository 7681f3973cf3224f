using System.Net;
using System.Net.Http;
using System.Text;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The caller as the SharePoint users' actions name it (UserInfo), and their answers of a ready
    /// JSON text (CreateResponse).
    /// </summary>
    public partial class BaseController
    {
        protected ApiUserInfo UserInfo
        {
            get
            {
                if (IsHost)
                {
                    return new ApiUserInfo { ConditionalApiUserId = ConditionalApiUserId, Role = EnumRole.Msp };
                }
                using (var scope = new UnitOfWorkScope(true))
                {
                    var user = scope.Repository<User>().GetById(ApiUserId);
                    return new ApiUserInfo { ConditionalApiUserId = ConditionalApiUserId, Role = (EnumRole)(user?.RoleId ?? (int)EnumRole.Customer) };
                }
            }
        }

        /// <summary>
        /// An answer with the text as its body (JSON, or plain text); an answer telling of an error is logged.
        /// </summary>
        protected HttpResponseMessage CreateResponse(string content, HttpStatusCode statusCode, bool isErrorOccured = false, bool isJsonResponse = false)
        {
            if (isErrorOccured)
            {
                Logger.Warn("{0} {1}: {2}", Request?.Method, Request?.RequestUri, content);
            }
            return new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(content ?? string.Empty, Encoding.UTF8, isJsonResponse ? "application/json" : "text/plain"),
                RequestMessage = Request
            };
        }
    }

    /// <summary>
    /// The caller: its id as the owner conditions take it (0 for the host) and its role.
    /// </summary>
    public class ApiUserInfo
    {
        public int ConditionalApiUserId { get; set; }
        public EnumRole Role { get; set; }
    }
}
