/*
 * Exposes one POST endpoint under the amazon route prefix. It passes the posted settings request
 * to the injected Amazon transaction and returns that result with status 200.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Amazon;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("amazon")]
    [ValidateRights]
    public class AmazonController : BaseController
    {
        private readonly IAmazonTransaction _amazonTransaction;

        public AmazonController(IAmazonTransaction amazonTransaction)
        {
            _amazonTransaction = amazonTransaction;
        }

        [ValidateModel]
        [Audit("Amazon", "GetAmazonSettings", "", "input.Action")]
        [HttpPost]
        [Route("details")]
        public HttpResponseMessage GetAmazonSettings([FromBody] AmazonDto input)
        {
            // No try/catch helper wraps this call, so an exception from the transaction is not
            // handled inside this action.
            return Request.CreateResponse(HttpStatusCode.OK, _amazonTransaction.GetAmazonSettings(input));
        }
    }
}
