using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// End point controller to expose end points under 'exchange/organizations' route
    /// </summary>
    [RoutePrefix("exchange/organizations")]
    [ValidateRights]
    public class ExchangeBlockedDomainRuleController : BaseController
    {
        /// <summary>
        /// Each organization-scoped call checks permissions through these two transactions before
        /// any blocked-domain work runs.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeBlockedDomainRuleTransaction _exchangeblockedDomainRuleTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;

        /// <summary>
        /// Constructor to create instance of ExchangeBlockedDomainRuleController
        /// </summary>
        /// <param name="exchangeblockedDomainRuleTransaction">Instance of class which implements IExchangeBlockedDomainRuleTransaction</param>
        /// <param name="userPermTransaction">Instance of class which implements IUserPermissionsTransaction</param>
        /// <param name="orgTransaction">Instance of class which implements IOrganizationTransaction</param>
        /// <param name="queuedOperationTransaction">Instance of class which implements IQueuedOperationTransaction</param>
        public ExchangeBlockedDomainRuleController(IExchangeBlockedDomainRuleTransaction exchangeblockedDomainRuleTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction, IQueuedOperationTransaction queuedOperationTransaction)
        {
            // The dependencies are supplied by the container. The order of assignment does not
            // matter, since nothing is used until an action runs.
            _exchangeblockedDomainRuleTransaction = exchangeblockedDomainRuleTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _organizationTransaction = orgTransaction;
        }

        /// <summary>
        /// EndPoint to add a new ExchangeBlockedDomainRule
        /// </summary>
        /// <param name="organizationId">Organization id for which we are going to add domain rule.</param>
        /// <param name="input">New ExchangeBlockedDomainRule record to be added</param>
        /// <returns>Returns the added domain rule</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [HttpPost]
        [ValidateModel]
        [Audit("ExchangeBlockedDomainRule", "AddExchangeBlockedDomainRule", "input.OrganizationId")]
        [Route("{organizationId:int:min(1)}/blocked-domain-rules")]
        public HttpResponseMessage AddExchangeBlockedDomainRule(int organizationId, ExchangeBlockedDomainRuleDto input)
        {
            // The callback runs only after the permission check. Its argument carries the owner
            // and organization ids the transaction acts on, so the rule is written under
            // a.OrganizationId rather than the raw route value.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, input, _organizationTransaction,
                   _userPermissionsTransaction, (a) =>
                   {
                       // The owner id comes from the validated context, not from the request body,
                       // so the caller cannot choose which owner the rule is stored under.
                       var result = _exchangeblockedDomainRuleTransaction.AddBlockedDomainRule(Of(input, a));
                       return result;
                   });

            // Any failure in validation or in the transaction becomes a 500 carrying the whole
            // response envelope, so the client can read its status and details. Success returns
            // only the Result payload.
            if (response.Status == AppResponseStatus.Failed)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            }
            else
            {
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
            }
        }

        /// <summary>
        /// EndPoint to get the list of organization domain rules
        /// </summary>
        /// <param name="searchDto">While passing parameters in uri. Domain name  while passing along with the rest of the url: "[{"columnName":"C","columnValue":"A","sortOrder":-1},{"columnName":"F","columnValue":"A","sortOrder":-1}]", Visibility has to be passed as csv like: organizationId=123, apiuserId=1&columnName=X&columnValue=X&sortOrder=X&start=0&count=Y.</param>
        /// <returns>Serialized instance of ExchangeBlockedDomainRuleListDto</returns>
        /// <httpcode code="200">OK.If the request is successful</httpcode>
        /// <httpcode code="500">InternalServerError.If there is error processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [HttpGet]
        [ValidateModel]
        [Route("blocked-domain-rules")]
        public HttpResponseMessage GetExchangeBlockedDomainRules([FromUri] ExchangeBlockedDomainRuleSearchDto searchDto)
        {
            // This list check differs from the per-organization ValidatePermissions used
            // elsewhere. The organization id is read from the query string into searchDto, because
            // this route has no organization segment.
            var response = UserPermissionValidationService.ValidatePermissionOfOrganizationUsers(searchDto.OrganizationId, searchDto,
                _organizationTransaction, _userPermissionsTransaction, (a) =>
                {
                    // searchDto goes through unchanged, so paging, sorting and column filters are
                    // applied by the transaction, not here.
                    var result = _exchangeblockedDomainRuleTransaction.GetAllBlockedDomainRules(searchDto);
                    return result;
                });

            // Failure returns the envelope with a 500. Success returns only the list payload.
            if (response.Status == AppResponseStatus.Failed)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            }
            else
            {
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
            }
        }

        /// <summary>
        /// EndPoint to delete exchange ExchangeBlockedDomainRule
        /// </summary>
        /// <param name="organizationId">Organization Id for updating user.</param>
        /// <returns>True/False</returns>
        /// <returns>Returns a boolean object with value true indicating ExchangeBlockedDomainRule deleted/false,if there is any issue.</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/blocked-domain-rules")]
        [HttpDelete]
        [ValidateModel]
        [Audit("ExchangeBlockedDomainRule", "DeleteExchangeBlockedDomainRule", "organizationId")]
        public HttpResponseMessage DeleteExchangeBlockedDomainRule(int organizationId)
        {
            // A delete has no request body, so an empty anonymous object stands in as the input
            // given to the permission check.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, new {},
                                                                           _organizationTransaction,
                                                                           _userPermissionsTransaction, (a) =>
                                                                                   _exchangeblockedDomainRuleTransaction.
                                                                                   DeleteBlockedDomainRule(
                                                                                       a.OrganizationId,
                                                                                       ApiUserId));
            // The route constraint min(1) rejects ids of zero or less before this action runs. Any
            // failure past that point is reported as a 500.
            if (response.Status == AppResponseStatus.Failed)
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            else
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        /// <summary>
        /// EndPoint to enable or disable exchange ExchangeBlockedDomainRule
        /// </summary>
        /// <param name="organizationId">Organization Id for updating user.</param>
        /// <param name="input">BlockedDomainEnableDisable Model.</param>
        /// <returns>Returns a boolean object with value true if operation is successfull else throws exception</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [HttpPut]
        [Route("{organizationId:int:min(1)}/blocked-domain-rules/enable-disable")]
        [ValidateModel]
        [Audit("ExchangeBlockedDomainRule", "EnableDisableExchangeBlockedDomainRule", "organizationId")]
        public HttpResponseMessage EnableDisableExchangeBlockedDomainRule(int organizationId, ExchangeBlockedDomainEnableDisableDto input)
        {
            // Only the organization id and the enable-disable DTO identify what is toggled. No
            // rule id appears in the route.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, input, _organizationTransaction,
                                                                               _userPermissionsTransaction,
                                                                               (a) => _exchangeblockedDomainRuleTransaction.EnableDisableBlockedDomainRule(Of(input, a)));
            // The same mapping applies as for the other actions: a failed status gives a 500 with
            // the envelope, and success gives the bare result.
            if (response.Status == AppResponseStatus.Failed)
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            else
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        /// <summary>
        /// EndPoint to update the domain rule
        /// </summary>
        /// <param name="input">Instance of ExchangeBlockedDomainRuleDto to update the domain rule</param>
        /// <returns>Returns a boolean object with value true if operation is successful else throws exception</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/blocked-domain-rules")]
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeBlockedDomainRule", "UpdateExchangeBlockedDomainRule", "input.OrganizationId")]
        public HttpResponseMessage UpdateExchangeBlockedDomainRule(ExchangeBlockedDomainRuleDto input)
        {
            // The organization id is taken from the request body, not from the route segment,
            // because this action has no route parameter bound to it. The Audit attribute reads
            // the same input.OrganizationId.
            var response = UserPermissionValidationService.ValidatePermissions(input.OrganizationId, input, _organizationTransaction, _userPermissionsTransaction,
                (a) =>
                {
                    // The owner and organization passed on both come from the validated context
                    // returned by the permission check.
                    var result = _exchangeblockedDomainRuleTransaction.UpdateBlockedDomainRule(Of(input, a));
                    return result;
                });
            // Failure returns the envelope with a 500. Success returns the transaction's result
            // unwrapped.
            if (response.Status == AppResponseStatus.Failed)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            }
            else
            {
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
            }
        }

        /// <summary>
        /// EndPoint to get the blocked Domain rule details
        /// </summary>
        /// <param name="organizationId">Organization id for which we need to fetch domain rule.</param>      
        /// <returns>Serialized instance of ExchangeBlockedDomainRuleDto</returns>
        /// <httpcode code="200">OK.If the request is successful</httpcode>
        /// <httpcode code="500">InternalServerError.If there is error processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/blocked-domain-rules")]
        [HttpGet]
        public HttpResponseMessage GetBlockedDomainRuleDetails(int organizationId)
        {
            // Details are looked up by organization id alone. The empty object stands in for a
            // request body the check expects.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, new {},
                _organizationTransaction, _userPermissionsTransaction, (a) =>
                {
                    var result = _exchangeblockedDomainRuleTransaction.GetBlockedDomainRuleDetails(a.OrganizationId);
                    return result;
                });

            // Like the other actions, a failed lookup is reported as a 500, not a 404.
            if (response.Status == AppResponseStatus.Failed)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            }
            else
            {
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
            }
        }

        #region Private Methods

        /// <summary>
        /// The input for the organization checked, by the caller.
        /// </summary>
        private ExchangeBlockedDomainRuleDto Of(ExchangeBlockedDomainRuleDto input, OrganizationPermission organization)
        {
            input.OrganizationId = organization.OrganizationId;
            input.OwnerId = organization.OwnerId;
            input.ApiUserId = ApiUserId;
            return input;
        }

        private ExchangeBlockedDomainEnableDisableDto Of(ExchangeBlockedDomainEnableDisableDto input, OrganizationPermission organization)
        {
            input.OrganizationId = organization.OrganizationId;
            input.OwnerId = organization.OwnerId;
            input.ApiUserId = ApiUserId;
            return input;
        }

        #endregion
    }
}
