/*
 * Exposes a GET endpoint under the providers route that passes query-string search criteria to the
 * injected provider transaction and returns its result as the response body.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;

using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("providers")]
    [ValidateRights]
    public class ProvidersController : BaseController
    {
        /// <summary>
        /// Set once by the constructor and used by the single action below.
        /// </summary>
        private readonly IProviderTransaction _providerTransaction;
        /// <summary>
        /// Config For Providers controller
        /// </summary>
        /// <param name="providerTransaction"></param>
        public ProvidersController(IProviderTransaction providerTransaction)
        {
            _providerTransaction = providerTransaction;
        }

        /// <summary>
        /// Get List of Provider Types
        /// </summary>
        /// <param name="roleType"></param>
        /// <returns></returns>
        [Route("")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetProviderTypes([FromUri] ProviderSearchDto roleType)
        {
            // Always answers 200 with whatever the transaction returns, even an empty or null
            // result; there is no not-found case.
            return Request.CreateResponse(HttpStatusCode.OK, _providerTransaction.GetProviderTypes(roleType));
        }
    }
}
