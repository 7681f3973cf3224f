using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.MicrosoftAzure;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Handles all calls to Microsoft Azure
    /// </summary>
    [RoutePrefix("msazure")]
    [ValidateRights]
    public class MicrosoftAzureController : BaseController
    {
        private readonly IMicrosoftAzureTransaction _azureTransaction;
        private readonly IServersTransaction _serverTransaction;

        /// <summary>
        /// Initializes a new instance of the <see cref="MicrosoftAzureController"/> class.
        /// </summary>
        /// <param name="azureTransaction">The azure transaction.</param>
        /// <param name="serverTransaction">The server transaction.</param>
        public MicrosoftAzureController(IMicrosoftAzureTransaction azureTransaction, IServersTransaction serverTransaction)
        {
            _azureTransaction = azureTransaction;
            _serverTransaction = serverTransaction;
        }

        /// <summary>
        /// Gets the microsoft azure settings.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("MicrosoftAzure", "GetMicrosoftAzureSettings", "", "input.Action")]
        [Route("details")]
        [HttpPost]
        public HttpResponseMessage GetMicrosoftAzureSettings([FromBody]MicrosoftAzureDto input)
        {
            // The transaction checks the account with the input's credentials; the result does not
            // carry Action, so it is copied onto the result below.
            var workflowDto = _azureTransaction.GetMicrosoftAzureSettings(input);
            // Copying the caller's Action back lets the workflow engine tell which step this
            // response belongs to. The Audit attribute also reads input.Action.
            workflowDto.Action = input.Action;

            var response = Request.CreateResponse(HttpStatusCode.OK, workflowDto);
            return response;
        }

        /// <summary>
        /// Gets the azure os template settings.
        /// </summary>
        /// <param name="serverRoleId">The server role identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("MicrosoftAzure", "GetAzureOsTemplateSettings", "", "input.Action")]
        [Route("{serverRoleId:int:min(1)}/ostemplate/details")]
        [HttpPost]
        public HttpResponseMessage GetAzureOsTemplateSettings(int serverRoleId, [FromBody]AzureOsTemplateDto input)
        {
            // The route constraint min(1) means serverRoleId is always 1 or more here. A zero or
            // negative id never reaches this call and gets no route match instead.
            var workflowDto = _azureTransaction.GetAzureOsTemplateSettings(input);
            // The template is checked with the body's credentials; Action is copied onto the result.
            workflowDto.Action = input.Action;

            var response = Request.CreateResponse(HttpStatusCode.OK, workflowDto);
            return response;
        }

        /// <summary>
        /// Gets the azure regions.
        /// </summary>
        /// <returns></returns>
        [Route("regions", Name = "GetAzureRegions")]
        [HttpGet]
        public HttpResponseMessage GetAzureRegions()
        {
            // Regions come from the Azure transaction; no input is involved.
            // The named route lets other code build links to this endpoint.
            var response = Request.CreateResponse(HttpStatusCode.OK, _azureTransaction.GetAzureRegions());
            return response;
        }

    }
}
