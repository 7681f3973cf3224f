/*
 * Serves one GET at the platforms root that returns what the platform transaction's GetPlatforms
 * yields, always with status 200.
 */
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("platforms")]
    [ValidateRights]
    public class PlatformsController : BaseController
    {
        private readonly IPlatformTransaction _platformTransaction;

        public PlatformsController(IPlatformTransaction platformTransaction)
        {
            _platformTransaction = platformTransaction;
        }

        /// <summary>
        /// An empty route template maps the action to the prefix itself, so the list is fetched
        /// with GET platforms.
        /// </summary>
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetPlatforms()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _platformTransaction.GetPlatforms());
        }
    }
}
