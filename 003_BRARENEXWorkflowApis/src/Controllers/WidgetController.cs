/*
 * Exposes one GET endpoint under widgets that lists the widgets for the current caller. The
 * class-level ValidateRights filter applies to it. The search is built only from the caller's
 * ApiUserId, and the response is written directly with Request.CreateResponse rather than through
 * ReturnStatus.
 */
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Models.Widget;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("widgets")]
    public class WidgetController : BaseController
    {
        #region Private Properties

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IWidgetTransaction _widgetTransaction;

        #endregion

        #region Constructor

        public WidgetController(IUserPermissionsTransaction userPermTransaction,
            IWidgetTransaction widgetTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _widgetTransaction = widgetTransaction;
        }

        #endregion

        #region ALL Widgets

        [ValidateModel]
        [Route]
        [HttpGet]
        public HttpResponseMessage GetAllWidgets()
        {
            // Always answers 200; the search carries only UserId, so the caller cannot narrow or
            // change whose widgets are returned.
            return Request.CreateResponse(HttpStatusCode.OK, _widgetTransaction.GetAllWidgets(new WidgetSearchDto { UserId = ApiUserId }));
        }

        #endregion
    }
}
