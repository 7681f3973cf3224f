/*
 * Serves HTTP endpoints under amazon/os-templates to list, create, update, read, delete and
 * disk-inspect cloud OS templates, each one passing its work to the injected
 * ICloudOsTemplatesTransaction. Before each write it stamps the body with the route id and the
 * caller's ApiUserId, and it fills in the provider name when the client leaves it blank. Most
 * results go through Answer, which turns the transaction's StatusCode into IsSuccess and a 200 or
 * 400 response. The details and inspect actions run their own 404 checks first.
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
    /// ValidateRights on the class applies to every action below, while only the add, update and
    /// delete actions also carry Audit.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("amazon/os-templates")]
    public class AmazonOsTemplatesController : BaseController
    {
        /// <summary>
        /// Every action of this controller hands its work to this one transaction.
        /// </summary>
        private readonly ICloudOsTemplatesTransaction _cloudOsTemplatesTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        #region snippet_amazoncloud_constructor
        /// <summary>
        /// Both dependencies are injected and stored as given, with no null check.
        /// </summary>
        public AmazonOsTemplatesController(ICloudOsTemplatesTransaction cloudOsTemplatesTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _cloudOsTemplatesTransaction = cloudOsTemplatesTransaction;
            _userPermTransaction = userPermTransaction;
        }
        #endregion snippet_amazoncloud_constructor

        #region snippet_amazoncloud_list
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAmazonOsTemplates([FromUri]CloudOsTemplateSearchDto input)
        {
            // A null search DTO is replaced by an empty one so the ProviderName write below cannot
            // throw.
            input = input ?? new CloudOsTemplateSearchDto();
            // A blank provider defaults to Amazon, but a caller-supplied name is passed through
            // unchanged, so this route can list templates of another provider.
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? "Amazon" : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.ListCloudOsTemplates(input));
        }
        #endregion snippet_amazoncloud_list

        #region snippet_amazoncloud_add
        [ValidateModel]
        [Route("")]
        [HttpPost]
        [Audit("Amazon", "AddAmazonOsTemplate", "", "input.DisplayName")]
        public HttpResponseMessage AddAmazonOsTemplate(CloudOsTemplateDto input)
        {
            // Any id sent in the body is overwritten with 0, so add and update reach the same
            // AddUpdateCloudOsTemplate call and differ only in this id.
            input.CloudOsTemplateId = 0;
            // The user id comes from BaseController's ApiUserId, replacing any value the client
            // put in the body.
            input.ApiUserId = ApiUserId;
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? "Amazon" : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.AddUpdateCloudOsTemplate(input));
        }
        #endregion snippet_amazoncloud_add

        #region snippet_amazoncloud_update
        [ValidateModel]
        [Route("{cloudOsTemplateId:int:min(1)}")]
        [HttpPut]
        [Audit("Amazon", "UpdateAmazonOsTemplate", "", "input.DisplayName")]
        public HttpResponseMessage UpdateAmazonOsTemplate(int cloudOsTemplateId, CloudOsTemplateDto input)
        {
            // The route id wins over the body's id, and the min(1) constraint keeps 0 or less from
            // ever reaching here, so it stays distinct from the add path's 0.
            input.CloudOsTemplateId = cloudOsTemplateId;
            input.ApiUserId = ApiUserId;
            input.ProviderName = string.IsNullOrEmpty(input.ProviderName) ? "Amazon" : input.ProviderName;
            return Answer(_cloudOsTemplatesTransaction.AddUpdateCloudOsTemplate(input));
        }
        #endregion snippet_amazoncloud_update

        #region snippet_amazoncloud_getDetails
        [Route("{cloudOsTemplateId:int:min(1)}", Name = "GetAmazonOsTemplateDetails")]
        [HttpGet]
        public HttpResponseMessage GetAmazonOsTemplateDetails(int cloudOsTemplateId)
        {
            var result = _cloudOsTemplatesTransaction.GetCloudOsTemplateDetails(cloudOsTemplateId);
            // A lookup that succeeds but returns id 0 counts as not found. Status ok with id 0
            // gives 404, status ok with id 7 gives 200, and any other status gives 400 via Answer
            // whatever the id. The 404 path skips Answer, so IsSuccess is left as the transaction
            // set it.
            return result.CloudOsTemplateId == 0 && result.StatusCode == StatusCodes.Status0Ok
                ? ReturnStatus(HttpStatusCode.NotFound, result)
                : Answer(result);
        }
        #endregion snippet_amazoncloud_getDetails

        #region snippet_azureazure_delete
        [Route("{cloudOsTemplateId:int:min(1)}")]
        [HttpDelete]
        [Audit("Amazon", "DeleteAmazonOsTemplate", "cloudOsTemplateId", "")]
        public HttpResponseMessage DeleteAmazonOsTemplate(int cloudOsTemplateId)
        {
            // The caller's id goes along with the template id, and the result follows the same
            // 200/400 rule as the other writes.
            return Answer(_cloudOsTemplatesTransaction.DeleteCloudOsTemplate(cloudOsTemplateId, ApiUserId));
        }
        #endregion snippet_azureazure_delete

        #region snippet_azureazure_inspect
        [HttpGet]
        [Route("{cloudOsTemplateId:int:min(1)}/inpect-disk", Name = "AmazonInspectDisk")]
        public HttpResponseMessage AmazonInspectDisk(int cloudOsTemplateId)
        {
            // This action does not use Answer: a null result gives 404 with no body, and any
            // non-null result is sent as 200 without its StatusCode being checked.
            var result = _cloudOsTemplatesTransaction.InspectAmazonDisk(cloudOsTemplateId);
            return result == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, result);
        }
        #endregion snippet_azureazure_inspect

        /// <summary>
        /// The transaction's result, as OK when its status code says done and as a failure otherwise.
        /// </summary>
        private HttpResponseMessage Answer<T>(T result) where T : StatusDto
        {
            // IsSuccess is written back onto the result before it is serialized, so body and HTTP
            // code agree: Status0Ok gives true and 200, and any other status gives false and 400.
            var done = result.StatusCode == StatusCodes.Status0Ok;
            result.IsSuccess = done;
            return ReturnStatus(done ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }
    }

}
