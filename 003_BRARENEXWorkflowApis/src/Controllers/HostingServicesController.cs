using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Controller to manage all hosting services for the application.
    /// </summary>
    [RoutePrefix("hosting-services")]
    [ValidateRights]
    public class HostingServicesController : BaseController
    {
        #region "Private Fields"
        /// <summary>
        /// Assigned once from the constructor. Rights are checked by ValidateRights at class level
        /// before any action here runs.
        /// </summary>
        private readonly IHostingServiceTransaction _hostingServiceTransaction;
        #endregion

        #region "Constructors"

        /// <summary>
        /// Constructor of HostingServices Controller
        /// </summary>
        public HostingServicesController(IHostingServiceTransaction hostingServiceTransaction)
        {
            _hostingServiceTransaction = hostingServiceTransaction;
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Action to get the hosting service categories.
        /// </summary>
        /// <returns>HttpResponseMessage containing hosting service categories.</returns>
        [HttpGet]
        [Route("~/composite-resources/categories")]
        public HttpResponseMessage GetAllHostingServices()
        {
            // The "~/" prefix ignores hosting-services, so the URL is
            // /composite-resources/categories. This route lives in this controller even though its
            // path does not match the prefix.
            return Request.CreateResponse(HttpStatusCode.OK, _hostingServiceTransaction.GetAllHostingServices(new HostingServiceSearchDto { OwnerId = ApiUserOwnerId }));
        }

        #endregion "Public Methods"

    }
}
