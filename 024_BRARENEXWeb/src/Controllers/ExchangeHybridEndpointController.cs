/*
 * Serves the pages for listing and adding migration endpoints, passing each request to the
 * ExchangeHybridServiceClient created in the constructor. Index opens a list page set to page 1
 * with 30 rows, and EndpointList renders the _EndpointList partial from the client's results for a
 * search model. Adding an endpoint takes two steps: a GET form with preset concurrency limits,
 * then a POST that either redirects to Index or shows the form again with the service's error.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeHybrid;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets concurrent requests from the same session run without waiting on
    /// the exclusive session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeHybridEndpointController : BaseController
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref=" ExchangeHybridEndpointController" /> class.
        /// </summary>
        public ExchangeHybridEndpointController()
        {
            _exchangeHybridServiceClient = new ExchangeHybridServiceClient();
        }

        private readonly ExchangeHybridServiceClient _exchangeHybridServiceClient;

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(new EndpointSearchModel { CurrentPage = 1, PageSize = 30 });
        }

        public PartialViewResult EndpointList(EndpointSearchModel searchModel)
        {
            // A null search model falls back to a new EndpointSearchModel, so the client never
            // receives null; unlike Index, it does not set page 1 or a page size of 30.
            var endpoints = _exchangeHybridServiceClient.GetAllMigrationEndpoints(searchModel ?? new EndpointSearchModel());
            return PartialView("_EndpointList", endpoints);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult AddEndpoint()
        {
            // New-endpoint form defaults: 20 concurrent migrations and 10 concurrent incremental
            // syncs, which the user may change before posting.
            return View(new ExchangeEndpointsModel { MaxConcurrentMigrations = 20, MaxConcurrentIncrementalSyncs = 10 });
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListOrganizations(UserMailboxRecipientsModel recipientsModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetMigrationSourceOrganizations(int id, string formId, string containerId,
            string returnProperty)
        {
            return null;
        }


        [HttpPost]
        public ActionResult AddEndpoint(ExchangeEndpointsModel model)
        {
            // the endpoint is made in the tenant and kept; a refusal is shown on the form
            if (ModelState.IsValid)
            {
                var added = _exchangeHybridServiceClient.AddHybridEndpoint(model);
                if (added.IsSuccess)
                    return RedirectToAction("Index");
                // An empty key attaches the message to the whole model rather than to one field;
                // if the service gives no ErrorCode, the generic text is used.
                ModelState.AddModelError(string.Empty, added.ErrorCode ?? "The endpoint was not added.");
            }
            // Reached after a failed validation, where the service is never called, and after a
            // refused add; the posted model is rendered again so the user's input is kept.
            return View(model);
        }

        public JsonResult GetServerOrganizationsJson(int serverRoleId)
        {
            return null;
        }
    }
}
