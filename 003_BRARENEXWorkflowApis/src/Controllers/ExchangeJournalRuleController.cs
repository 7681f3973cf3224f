/*
 * Serves HTTP endpoints that create, list, delete and enable or disable Exchange journal rules for
 * an organization. Each action hands an organization id and a delegate to Answer. Answer runs
 * UserPermissionValidationService.ValidatePermissions with the organization and user-permission
 * transactions. On success the delegate receives the resolved OrganizationPermission and calls the
 * journal-rule transaction. Answer then turns the outcome into 500 or 200.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("exchange/organizations")]
    public class ExchangeJournalRuleController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeJournalRuleTransaction _exchangeJournalRuleTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;

        public ExchangeJournalRuleController(IExchangeJournalRuleTransaction exchangeJournalRuleTransaction,
                                            IUserPermissionsTransaction userPermTransaction,
                                            IOrganizationTransaction orgTransaction,
                                            IQueuedOperationTransaction queuedOperationTransaction)
        {
            // Constructor parameter order differs from field order, so each field is assigned by
            // name; swapping the two permission-related arguments at the call site would still
            // compile.
            _exchangeJournalRuleTransaction = exchangeJournalRuleTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = orgTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
        }

        /// <summary>
        /// Create an Exchange Journal Rule
        /// </summary>
        /// <url>domain.com/exchange/organizations/{organizationId}/journal-rules</url>
        /// <method>POST</method>
        [Audit("ExchangeJournalRule", "AddJournalRule", "",
        "input.JournalingMailbox")]
        [ValidateModel]
        [HttpPost]
        [Route("{organizationId:int:min(1)}/journal-rules")]
        public HttpResponseMessage AddExchangeJournalRule(int organizationId,
                                                          ExchangeJournalRuleDto input)
        {
            return Answer(organizationId, organization =>
            {
                // The ids come from the organization resolved during the permission check, not
                // from the request body, so any OrganizationId or OwnerId the client sent is
                // overwritten before the transaction sees it.
                input.OrganizationId = organization.OrganizationId;
                input.OwnerId = organization.OwnerId;
                // ApiUserId is the authenticated caller, recorded on the input in the same way for
                // every write action here.
                input.ApiUserId = ApiUserId;
                return _exchangeJournalRuleTransaction.SetupOrganizationJournalRule(input);
            });
        }

        /// <summary>
        /// Gets all Journal Rules based on search criteria provided
        /// </summary>
        /// <url>domain.com/exchange/organizations/journal-rules</url>
        /// <method>GET</method>
        [Route("journal-rules")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllExchangeJournalRules([FromUri] ExchangeJournalRuleSearchDto searchDto)
        {
           // When the query string binds to nothing, searchDto can arrive null; a fresh search
           // object keeps the next line from dereferencing null and lets the search run with its
           // defaults.
           searchDto = searchDto ?? new ExchangeJournalRuleSearchDto();
           // The permission check uses the organization id from the search criteria, but the
           // delegate ignores the resolved organization and passes the whole searchDto on
           // unchanged.
           return Answer(searchDto.OrganizationId, organization => _exchangeJournalRuleTransaction.GetAllJournalRules(searchDto));
        }

        /// <summary>
        /// Delete an Exchange Journal Rule
        /// </summary>
        /// <url>domain.com/exchange/organizations/{organizationId}/journal-rules</url>
        /// <method>DELETE</method>
        [ValidateModel]
        [Audit("ExchangeJournalRule", "DeleteExchangeJournalRule", "organizationId","")]
        [Route("{organizationId:int:min(1)}/journal-rules")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeJournalRule(int organizationId)
        {
            // The route carries no rule id, so the rule is chosen only by the validated
            // organization id together with the calling user.
            return Answer(organizationId, organization => _exchangeJournalRuleTransaction.DeleteJournalRule(organization.OrganizationId, ApiUserId));
        }

        /// <summary>
        /// Enable/Disable an Exchange Journal Rule
        /// </summary>
        /// <url>domain.com/exchange/organizations/{organizationId}/journal-rules/enable-disable</url>
        /// <method>PUT</method>
        [Route("{organizationId:int:min(1)}/journal-rules/enable-disable")]
        [ValidateModel]
        [Audit("ExchangeJournalRule", "EnableDisableExchangeJournalRule", "organizationId", "")]
        [HttpPut]
        public HttpResponseMessage EnableDisableExchangeJournalRule(int organizationId,
                                                                    ExchangeJournalRuleEnableDisableDto input)
        {
            return Answer(organizationId, organization =>
            {
                // As in AddExchangeJournalRule, the body's OrganizationId, OwnerId and ApiUserId
                // are replaced with server-side values before the enable or disable call.
                input.OrganizationId = organization.OrganizationId;
                input.OwnerId = organization.OwnerId;
                input.ApiUserId = ApiUserId;
                return _exchangeJournalRuleTransaction.EnableDisableJournalRule(input);
            });
        }

        #region Private Methods

        /// <summary>
        /// The action's answer for an organization the caller has rights over, as its siblings
        /// answer: 500 with the reason when refused, else 200 with the result.
        /// </summary>
        private HttpResponseMessage Answer<T>(int organizationId, System.Func<OrganizationPermission, T> action)
        {
            // The same organization id fills both id arguments. The delegate only runs inside
            // ValidatePermissions, so its result arrives through response.Result.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, organizationId, _organizationTransaction, _userPermissionsTransaction, action);
            // A Failed status returns the whole response object with 500, so its failure details
            // reach the client. Any other status returns 200 with just Result, and the wrapper is
            // dropped.
            return response.Status == AppResponseStatus.Failed
                ? Request.CreateResponse(HttpStatusCode.InternalServerError, response)
                : Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        #endregion
    }
}
