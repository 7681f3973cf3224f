using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action below is routed under "virtualization" and passes the ValidateRights filter
    /// before it runs.
    /// </summary>
    [RoutePrefix("virtualization")]
    [ValidateRights]
    public class OsTemplatesController : BaseController
    {
        /// <summary>
        /// The three dependencies are handed in through the constructor, so the container has to be
        /// able to resolve each interface.
        /// </summary>
        private readonly IOsTemplatesTransaction _osTemplatesTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;

        /// <summary>
        ///     OsTemplatesController.
        /// </summary>
        /// <param name="osTemplatesTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="virtualizationServerTransaction"></param>
        public OsTemplatesController(IOsTemplatesTransaction osTemplatesTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IVirtualizationServerTransaction virtualizationServerTransaction)
        {
            _osTemplatesTransaction = osTemplatesTransaction;
            _userPermTransaction = userPermTransaction;
            _virtualizationServerTransaction = virtualizationServerTransaction;
        }

        /// <summary>
        ///     Gets all OS templates
        /// </summary>
        /// <param name="searchDto">VmOsTemplateSearchDto</param>
        /// <returns>IPagingList(VmOsTemplateDto)</returns>
        [Route("os-templates")]
        [HttpGet]
        public HttpResponseMessage GetAllOsTemplates([FromUri] VmOsTemplateSearchDto searchDto)
        {
            // FromUri binds the search fields from the query string, so a GET with no query still
            // reaches this action.
            var result = _osTemplatesTransaction.GetAllOsTemplates(searchDto ?? new VmOsTemplateSearchDto());
            return Answer(result);
        }

        /// <summary>
        ///     Adds new OS template (POST osTemplate)
        /// </summary>
        /// <param name="input">VmOsTemplateDto</param>
        /// <returns>HttpResponseMessage</returns>
        [HttpPost]
        [Route("os-templates")]
        [Audit("Virtualization", "AddUpdateOsTemplate", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddOsTemplate(VmOsTemplateDto input)
        {
            input.OsTemplateId = 0;
            input.ApiUserId = ApiUserId;
            return Answer(_osTemplatesTransaction.AddUpdateOsTemplate(input));
        }

        /// <summary>
        ///     Updates an existing OS template.
        /// </summary>
        /// <param name="osTemplateId">OS template id</param>
        /// <param name="input">VmOsTemplateDto</param>
        /// <returns></returns>
        [HttpPut]
        [Route("os-templates/{osTemplateId:int:min(1)}")]
        [Audit("Virtualization", "AddUpdateOsTemplate", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage UpdateOsTemplate(int osTemplateId, VmOsTemplateDto input)
        {
            input.OsTemplateId = osTemplateId;
            input.ApiUserId = ApiUserId;
            return Answer(_osTemplatesTransaction.AddUpdateOsTemplate(input));
        }

        /// <summary>
        ///     Gets the OsTemplate by id
        /// </summary>
        /// <param name="osTemplateId">OS template id</param>
        /// <returns>VmOsTemplateDto</returns>
        [Route("os-templates/{osTemplateId:int:min(1)}", Name = "GetOsTemplateDetails")]
        [HttpGet]
        public HttpResponseMessage GetOsTemplateDetails(int osTemplateId)
        {
            var result = _osTemplatesTransaction.GetOsTemplateDetails(osTemplateId);
            return result.OsTemplateId == 0 && result.StatusCode == StatusCodes.Status0Ok
                ? ReturnStatus(HttpStatusCode.NotFound, result)
                : Answer(result);
        }

        /// <summary>
        ///     Deletes an existing OS template if no cores reference it
        /// </summary>
        /// <param name="osTemplateId">OS template id</param>
        /// <returns></returns>
        [Audit("Virtualization", "DeleteOsTemplate", "osTemplateId", "")]
        [HttpDelete]
        [Route("os-templates/{osTemplateId:int:min(1)}")]
        public HttpResponseMessage DeleteOsTemplate(int osTemplateId)
        {
            return Answer(_osTemplatesTransaction.DeleteOsTemplate(osTemplateId, ApiUserId));
        }

        /// <summary>
        /// The transaction's result, as OK when its status code says done and as a failure otherwise.
        /// </summary>
        private HttpResponseMessage Answer<T>(T result) where T : StatusDto
        {
            var done = result.StatusCode == StatusCodes.Status0Ok;
            result.IsSuccess = done;
            return ReturnStatus(done ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }
    }
}
