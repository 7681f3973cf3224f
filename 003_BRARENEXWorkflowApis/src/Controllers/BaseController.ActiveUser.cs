using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The caller as the Exchange server actions name it (ActiveUser, ApiUserModel): its id and
    /// the modules its licence entitles it to, and their answer refusing it (Unauthorized).
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// The caller, with the modules the licence entitles it to (asked of the licence service).
        /// </summary>
        protected ApiUserModel ActiveUser
        {
            get
            {
                using (var license = new LicenseTransaction())
                {
                    return new ApiUserModel { Id = ApiUserId, Entitlements = license.GetEntitlements(ApiUserId).Entitlements };
                }
            }
        }

        /// <summary>
        /// The caller, by its id.
        /// </summary>
        protected ApiUserModel ApiUserModel => new ApiUserModel { Id = ApiUserId };

        /// <summary>
        /// 401 with the reason the user is refused.
        /// </summary>
        protected HttpResponseMessage Unauthorized(int userId, string message)
        {
            return Request.CreateResponse(HttpStatusCode.Unauthorized, new StatusDto { IsSuccess = false, Message = message });
        }
    }

    /// <summary>
    /// The caller of an action: its user id and the modules it is entitled to.
    /// </summary>
    public class ApiUserModel
    {
        public int Id { get; set; }

        public IList<EntitlementDto> Entitlements { get; set; } = new List<EntitlementDto>();
    }
}
