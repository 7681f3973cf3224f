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
    public class ExchangeMailDisclaimerController : BaseController
    {
        /// <summary>
        /// Both the mail-disclaimer actions and their permission checks go through these
        /// transactions. The permission checks are shared with the blocked-domain controller.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IExchangeMialDisclaimerTransaction _exchangeMialDisclaimerTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Constructor to create instance of ExchangeMailDisclaimerController
        /// </summary>
        /// <param name="userPermTransaction">Instance of class which implements IUserPermissionsTransaction</param>
        /// <param name="orgTransaction">Instance of class which implements IOrganizationTransaction</param>
        /// <param name="exchangeMialDisclaimerTransaction">Instance of class which implements IExchangeMialDisclaimerTransaction</param>
        public ExchangeMailDisclaimerController(IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction, IExchangeMialDisclaimerTransaction exchangeMialDisclaimerTransaction)
        {
            // The container injects these. The constructor only stores them and does no work.
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = orgTransaction;
            _exchangeMialDisclaimerTransaction = exchangeMialDisclaimerTransaction;
        }

        /// <summary>
        /// EndPoint to add a new MailDisclaimer
        /// </summary>
        /// <param name="organizationId">Organization id for which we are going to add mail disclaimer.</param>
        /// <param name="input">New Mail Disclaimer record to be added</param>
        /// <returns>Returns added instance of ExchangeMailDisclaimerDto with id</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/mail-disclaimers")]
        [Audit("ExchangeMailDisclaimer", "AddExchangeMailDisclaimer", "input.OrganizationId")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage AddExchangeMailDisclaimer(int organizationId, ExchangeMailDisclaimerDto input)
        {
            // The disclaimer is created only if the permission check passes. It is stored under
            // the owner and organization from the validated context.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, input, _organizationTransaction,
                    _userPermissionsTransaction, (a) =>
                    {
                        var result = _exchangeMialDisclaimerTransaction.AddMailDisclaimer(Of(input, a));
                        return result;
                    });
            // Failure returns a 500 with the full envelope. Success returns the result, which the
            // documentation above describes as the created disclaimer with its id.
            if (response.Status == AppResponseStatus.Failed)
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            else
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        /// <summary>
        /// EndPoint to get the list of organization mail disclaimers
        /// </summary>
        ///<param name="organizationId">Required. Organization id for which we need to fetch mail disclaimers.</param>
        /// <param name="searchDto">While passing parameters in uri. Location Name  while passing along with the rest of the url: "[{"columnName":"C","columnValue":"A","sortOrder":-1},{"columnName":"F","columnValue":"A","sortOrder":-1}]", Visibility has to be passed as csv like: organizationId=123, apiuserId=1&columnName=X&columnValue=X&sortOrder=X&start=0&count=Y.</param>
        /// <returns>Serialized instance of ExchangeMailDisclaimerListDto</returns>
        /// <httpcode code="200">OK.If the request is successful</httpcode>
        /// <httpcode code="500">InternalServerError.If there is error processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/mail-disclaimers")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllExchangeMailDisclaimers(int organizationId, [FromUri] ExchangeMailDisclaimerSearchDto searchDto)
        {
            // The organization-users variant of the check is used here, for the organization of
            // the route, which the search takes.
            searchDto = searchDto ?? new ExchangeMailDisclaimerSearchDto();
            searchDto.OrganizationId = organizationId;
            var response = UserPermissionValidationService.ValidatePermissionOfOrganizationUsers(searchDto.OrganizationId, searchDto,
                _organizationTransaction, _userPermissionsTransaction, (a) =>
                {
                    // Filtering, sorting and paging travel inside searchDto to the transaction.
                    var result = _exchangeMialDisclaimerTransaction.GetAllMailDisclaimers(searchDto);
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
        /// EndPoint to delete exchange mail disclaimer
        /// </summary>
        /// <param name="organizationId">Organization Id for updating user.</param>
        /// <returns>True/False</returns>
        /// <returns>Returns a boolean object with value true indicating Mail Disclaimer deleted/false,if there is any issue.</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/mail-disclaimers")]
        [Audit("ExchangeMailDisclaimer", "DeleteExchangeMailDisclaimer", "organizationId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeMailDisclaimer(int organizationId)
        {
            // A delete has no body, so an empty anonymous object is given to the permission check
            // as the input.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, new {},
                                                                           _organizationTransaction,
                                                                           _userPermissionsTransaction, (a) =>
                                                                                   _exchangeMialDisclaimerTransaction.
                                                                                   DeleteMailDisclaimer(
                                                                                       a.OrganizationId,
                                                                                       ApiUserId));
            // Ids of zero or less never reach this action, because of the min(1) route constraint.
            if (response.Status == AppResponseStatus.Failed)
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            else
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        /// <summary>
        /// EndPoint to enable or disable exchange mail disclaimer
        /// </summary>
        /// <param name="organizationId">Organization Id for updating user.</param>
        /// <param name="input">Exchange Mail Disclaimer Enable Disable Dto.</param>
        /// <returns>Returns a boolean object with value true if operation is successfull else throws exception</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/mail-disclaimers/enable-disable")]
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeMailDisclaimer", "EnableDisableExchangeMailDisclaimer", "organizationId")]
        public HttpResponseMessage EnableDisableExchangeMailDisclaimer(int organizationId, ExchangeMailDisclaimerEnableDisableDto input)
        {
            // The organization id from the route is checked for permission. The target disclaimer
            // state comes from the DTO.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, input, _organizationTransaction,
                               _userPermissionsTransaction,
                               (a) => _exchangeMialDisclaimerTransaction.EnableDisableMailDisclaimer(Of(input, a)));
            // Failure returns the envelope with a 500. Success returns the bare result.
            if (response.Status == AppResponseStatus.Failed)
                return Request.CreateResponse(HttpStatusCode.InternalServerError, response);
            else
                return Request.CreateResponse(HttpStatusCode.OK, response.Result);
        }

        /// <summary>
        /// EndPoint to update the mail disclaimer
        /// </summary>
        /// <param name="organizationId">Organization Id for updating user.</param>
        /// <param name="input">Mail Disclaimer input object to update</param>
        /// <returns>Returns a boolean object with value true if operation is successful else throws exception</returns>
        /// <httpcode code="200">OK.If the request is successful.</httpcode>
        /// <httpcode code="500">InternalServerError.If there any error occured while processing the request.</httpcode>
        /// <httpcode code="400">BadRequest.If there are missing parameters or the request was malformed.</httpcode>
        [Route("{organizationId:int:min(1)}/mail-disclaimers")]
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeMailDisclaimer", "UpdateExchangeMailDisclaimer", "organizationId")]
        public HttpResponseMessage UpdateExchangeMailDisclaimer(int organizationId, ExchangeMailDisclaimerDto input)
        {
            // Unlike the blocked-domain update, this action binds organizationId from the route.
            // That route value is what gets checked and audited.
            var response = UserPermissionValidationService.ValidatePermissions(organizationId, input, _organizationTransaction, _userPermissionsTransaction,
                (a) =>
                {
                    // The owner and organization come from the validated context, not from the
                    // body.
                    var result = _exchangeMialDisclaimerTransaction.UpdateMailDisclaimer(Of(input, a));
                    // The result is wrapped, so clients receive an object with a mailDisclaimer
                    // property instead of the bare value. Callers depend on that shape.
                    return new { mailDisclaimer = result };
                });
            // Failure returns a 500 with the envelope. Success returns the wrapped object.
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
        private ExchangeMailDisclaimerDto Of(ExchangeMailDisclaimerDto input, OrganizationPermission organization)
        {
            input.OrganizationId = organization.OrganizationId;
            input.OwnerId = organization.OwnerId;
            input.ApiUserId = ApiUserId;
            return input;
        }

        private ExchangeMailDisclaimerEnableDisableDto Of(ExchangeMailDisclaimerEnableDisableDto input, OrganizationPermission organization)
        {
            input.OrganizationId = organization.OrganizationId;
            input.OwnerId = organization.OwnerId;
            input.ApiUserId = ApiUserId;
            return input;
        }

        #endregion
    }
}
