/*
 * Serves the msazure/os-templates endpoints for listing, adding, updating, reading and deleting
 * cloud OS templates through the same ICloudOsTemplatesTransaction the Amazon controller uses. The
 * provider is carried in each DTO's ProviderName, which falls back to
 * CloudVirtualizationConstants.Azure when blank. Writes are stamped with the route id and the
 * caller's ApiUserId before the transaction runs. Answer maps the transaction's StatusCode to
 * IsSuccess and to 200 or 400.
 */
#region snippet_basic_import

using System.Net;
using System.Net.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using System.Web.Http;
using Autofac;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action is subject to ValidateRights, and only the writes are audited.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("msazure/os-templates")]
    public class AzureOsTemplatesController : BaseController
    {
        /// <summary>
        /// This transaction is the single backend for all five actions.
        /// </summary>
        private readonly ICloudOsTemplatesTransaction _cloudOsTemplatesTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        #region snippet_azureazure_constructor

        public AzureOsTemplatesController(ICloudOsTemplatesTransaction cloudOsTemplatesTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _cloudOsTemplatesTransaction = cloudOsTemplatesTransaction;
            _userPermTransaction = userPermTransaction;
        }
        #endregion snippet_azureazure_constructor

        #region snippet_azureazure_list

        [HttpGet]
        [Route("")]
        public HttpResponseMessage ListAzureOsTemplates([FromUri]CloudOsTemplateSearchDto input)
        {
            // An empty search stands in for a null DTO so the provider default below can be
            // assigned.
            input = input ?? new CloudOsTemplateSearchDto();
            // A client-supplied provider is kept as is, and only a null or empty one becomes the
            // Azure constant.
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? CloudVirtualizationConstants.Azure : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.ListCloudOsTemplates(input));
        }
        #endregion snippet_azureazure_list

        #region snippet_azureazure_add
        [ValidateModel]
        [Route("")]
        [HttpPost]
        [Audit("Azure", "AddAzureOsTemplate", "", "input.DisplayName")]
        public HttpResponseMessage AddAzureOsTemplate(CloudOsTemplateDto input)
        {
            // Forcing the id to 0 separates a create from an update, since both call
            // AddUpdateCloudOsTemplate.
            input.CloudOsTemplateId = 0;
            // The body's ApiUserId is always replaced with the one held by the base controller.
            input.ApiUserId = ApiUserId;
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? CloudVirtualizationConstants.Azure : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.AddUpdateCloudOsTemplate(input));
        }
        #endregion snippet_azureazure_add

        #region snippet_azureazure_update
        [ValidateModel]
        [HttpPut]
        [Route("{cloudOsTemplateId:int:min(1)}")]
        [Audit("Azure", "UpdateAzureOsTemplate", "", "input.DisplayName")]
        public HttpResponseMessage UpdateAzureOsTemplate(int cloudOsTemplateId, CloudOsTemplateDto input)
        {
            // The route's id, at least 1 by constraint, overrides whatever id the body carried.
            input.CloudOsTemplateId = cloudOsTemplateId;
            input.ApiUserId = ApiUserId;
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? CloudVirtualizationConstants.Azure : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.AddUpdateCloudOsTemplate(input));
        }
        #endregion snippet_azureazure_update

        #region snippet_azureazure_getDetails
        [Route("{cloudOsTemplateId:int:min(1)}", Name = "GetAzureOsTemplateDetails")]
        [HttpGet]
        public HttpResponseMessage GetAzureOsTemplateDetails(int cloudOsTemplateId)
        {
            var result = _cloudOsTemplatesTransaction.GetCloudOsTemplateDetails(cloudOsTemplateId);
            // A transaction that reports success yet returns id 0 yields 404 with the result as
            // body. Otherwise Answer gives 200 for Status0Ok and 400 for anything else.
            return result.CloudOsTemplateId == 0 && result.StatusCode == StatusCodes.Status0Ok
                ? ReturnStatus(HttpStatusCode.NotFound, result)
                : Answer(result);
        }
        #endregion snippet_azureazure_getDetails

        #region snippet_azureazure_delete
        [HttpDelete]
        [Route("{cloudOsTemplateId:int:min(1)}")]
        [Audit("Azure", "DeleteAzureOsTemplate", "cloudOsTemplateId", "")]
        public HttpResponseMessage DeleteAzureOsTemplate(int cloudOsTemplateId)
        {
            // Deletion passes the acting user's id along with the template id, and a non-ok status
            // becomes a 400.
            return Answer(_cloudOsTemplatesTransaction.DeleteCloudOsTemplate(cloudOsTemplateId, ApiUserId));
        }
        #endregion snippet_azureazure_delete

        /// <summary>
        /// The transaction's result, as OK when its status code says done and as a failure otherwise.
        /// </summary>
        private HttpResponseMessage Answer<T>(T result) where T : StatusDto
        {
            // The flag set here is what the client sees in the body, and it matches the HTTP code
            // chosen on the next line.
            var done = result.StatusCode == StatusCodes.Status0Ok;
            result.IsSuccess = done;
            return ReturnStatus(done ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }
    }
}
