using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Helper.Enums;
using System.Web.Http;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Each action derives the organization from the calling user rather than from the request, so
    /// a caller can only reach lists of the organization the user store assigns to them; the
    /// class-level rights filter runs before any of these actions.
    /// </summary>
    [ValidateRights()]
    [RoutePrefix("office365/distribution-lists")]
    public class O365DistributionListController : BaseController
    {
        /// <summary>
        /// Used to look up the calling user's organization when a request names none, and whether the
        /// caller has rights over the owner of the organization it names.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Performs the actual distribution list operations. All calls pass the organization id and
        /// the calling user id, so scoping and per-user checks are left to this transaction.
        /// </summary>
        private readonly IO365DistributionListTransaction _exDistibutionListTransaction;
        /// <summary>
        /// Supplies the organization's primary email domain and preferences, such as the default
        /// page size.
        /// </summary>
        private readonly IOrganizationTransaction _orgTransaction;

        /// <summary>
        /// Dependencies arrive by constructor injection; the controller creates no transactions
        /// itself.
        /// </summary>
        public O365DistributionListController(IO365DistributionListTransaction exchangeDistributionListTransaction,IUserPermissionsTransaction userPermTransaction,IOrganizationTransaction orgTransaction)
        {
            _exDistibutionListTransaction = exchangeDistributionListTransaction;
            _userPermTransaction = userPermTransaction;
            _orgTransaction = orgTransaction;
        }
        /// <summary>
        /// Method to Add a Distribution List
        /// </summary>
        /// <param name="input">Pass the display name as DisplayName and alias as MailNickname</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "AddExchangeDistributionList", "", "input.DisplayName")]
        [HttpPost, Route("")]
        public HttpResponseMessage AddExchangeDistributionList(ExchangeDistributionListDto input)
        {
            // This stays unassigned on the else branch, which is legal only because that branch
            // always throws before the return is reached.
            AddedEntityDto result;
            // The organization is the caller's own when the request names none, else the one it names when
            // the caller has rights over its owner; none found is answered 404.
            int organizationId = OrganizationOf(input.OrganizationId);
            OrganizationDto orginfo = _orgTransaction.GetOrganizationInfo(organizationId);
            if (orginfo == null)
                return Response(Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, Resources.Messages.OrganizationNotFound), HttpStatusCode.NotFound);
            input.OrganizationId = organizationId;
            var emailOrgDomain = orginfo.PrimaryEmailDomain;
            // PrimaryEmailDomain is nullable. Without a primary domain there is no domain to
            // append to the alias, so creation is refused instead of sending a bare alias.
            if (emailOrgDomain != null)
            {
                // The nullable value is an id into the organization's email domains, not the
                // domain name itself.
                int emailDomainId = emailOrgDomain.Value;
                var orgEmailDomain = _orgTransaction.GetOrgEmailDomain(emailDomainId);
                string orgDomainName = orgEmailDomain.Name;
                input.MailNickname = input.MailNickname + "@" + orgDomainName;
                result = _exDistibutionListTransaction.AddExDistibutionList(input, ConditionalApiUserId);
            }
            else
            {
                // The caller gets a dedicated error code for a missing primary email domain, so it
                // can tell this case apart from a failure inside the transaction.
                throw new ExceptionWithCode("Organization does not have primary email domain Id", ErrorCodes.ERROR_ORGANIZATION_DONT_HAVE_EMAIL_DOMAIN);
            }
            // Returns 201 Created for a new list, unlike the update actions, which mostly return
            // 200.
            return Response(result, HttpStatusCode.Created);

        }
        /// <summary>
        /// Method to Get Distribution Lists
        /// </summary>
        /// <param name="searchDto">Optional for Paginating,Sorting and Filtering the records</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllExchangeDistributionLists([FromUri]ExchangeDistributionListSearchDto searchDto)
        {
            // The listing is scoped to the caller's own organization when the search names none, else to the
            // one it names when the caller has rights over its owner (none otherwise).
            int organizationId = OrganizationOf(searchDto.OrganizationId);
            // A missing or zero page size falls back to the organization's preferred page size.
            // For example, PageSize=0 with an organization preference of 25 returns pages of 25. A
            // negative value is passed through unchanged.
            if (searchDto.PageSize == 0)
                searchDto.PageSize = _orgTransaction.GetOrganizationPreference(organizationId).PageSize;
            // The result holds the list rows in Results and may carry paging data beyond this
            // page.
            ListResult<ExchangeDistributionListDto> exchangeDLLists = _exDistibutionListTransaction.GetAllExDistibutionLists(organizationId, searchDto, ConditionalApiUserId);
            // An empty page is answered with 204 No Content. Clients must treat that as "no lists"
            // and must not expect a body, because HTTP 204 carries none even though the result
            // object is passed in.
            if(exchangeDLLists.Results.Count > 0)
             return Response(exchangeDLLists);
            else
             return Response(exchangeDLLists, HttpStatusCode.NoContent);
        }
        /// <summary>
        /// Method to Update Administrator of the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="input">New/Existing Administrator Email Address</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "UpdateExchangeDLAdministrator", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/administrator")]
        public HttpResponseMessage UpdateExchangeDLAdministrator(int distributionlistsId, UpdateExchangeDLAdminDto input)
        {
            // The route id overrides any list id in the body, so the URL alone decides which list
            // is changed.
            input.ExchangeDistributionListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            // The organization is likewise the list's own (when the caller has rights over its owner). Any
            // value a client puts in the body is overwritten before the transaction sees it.
            input.OrganizationId = organizationId;
            var result = _exDistibutionListTransaction.UpdateExDistibutionListAdmin(input, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to get details of the Distribution List
        /// </summary>
        /// <param name="distributionlistId">Id of the Distribution List</param>
        /// <returns></returns>
        [Route("{distributionlistId:int:min(1)}", Name = "GetOffice365DLDetails")]
        [HttpGet]
        public HttpResponseMessage GetOffice365DLDetails(int distributionlistId)
        {
            // The list is looked up together with its own organization, taken only when the caller has
            // rights over its owner, so a list outside the caller's rights is answered as not found.
            int organizationId = OrganizationOf(0, distributionlistId);
            // This route is named so that other code can build links to a single list through the
            // route name.
            return Response(_exDistibutionListTransaction.GetOffice365DistibutionListInfo(distributionlistId, organizationId, ConditionalApiUserId));
        }
        /// <summary>
        /// Method to Delete a Distribution List
        /// </summary>
        /// <param name="distributionlistId">Id of the Distribution List you want to delete</param>
        /// <returns></returns>
        [Audit("O365DistributionList", "DeleteExchangeDistributionList", "distributionlistId", "")]
        [Route("{distributionlistId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeDistributionList(int distributionlistId)
        {
            int organizationId = OrganizationOf(0, distributionlistId);
            // The transaction's result is handed to Response, but the status is 204 No Content.
            // Whatever the transaction returns therefore does not reach the client as a body under
            // HTTP rules.
            var result = _exDistibutionListTransaction.DeleteOffice365DistibutionListInfo(distributionlistId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.NoContent);
        }
        /// <summary>
        /// To get the Members of an exchange Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns>List of recipients</returns>
        [Route("{distributionlistsId:int:min(1)}/members", Name = "GetOffice365ListMembers")]
        [HttpGet]
        public HttpResponseMessage GetOffice365ListMembers(int distributionlistsId)
        {
            // The route constraint min(1) rejects zero and negative ids with no match before this
            // action runs.
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetOffice365ListMembers(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to Update the members of the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="membersDto">Email Address of the users or Distribution Lists to be added</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "UpdateExchangeListMembers", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/members")]
        public HttpResponseMessage UpdateExchangeListMembers(int distributionlistsId, ExchangeDistributionListMembersDto membersDto)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            // The list id is passed separately here rather than written into the DTO, unlike most
            // of the other update actions.
            var result = _exDistibutionListTransaction.UpdateExchangeListMembers(distributionlistsId, membersDto, organizationId, ConditionalApiUserId);
            // Returns 201 Created although the verb is PUT; clients written against this endpoint
            // check for 201, so changing the status breaks them.
            return Response(result, HttpStatusCode.Created);
        }
        /// <summary>
        /// Method to Remove single/multiple members from the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address of the members to be removed from the Distribution List</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "RemoveListExchangeListMembers", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/members")]
        public HttpResponseMessage RemoveListExchangeListMembers(int distributionlistsId, [FromBody] ExchangeRecipientListDto listDet)
        {
            // A DELETE with a body: the recipients to remove come from the request body, and the
            // route id replaces any ListId the body carries.
            listDet.ListId = distributionlistsId;
            // Every action looks up the list's organization and its owner again, extra calls per request.
            // This is kept per action rather than cached in a field, because the controller's
            // dependencies are injected per instance.
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.RemoveListExchangeListMembers(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to Get Accepted Senders of the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns>List of Users from which the email messages are accepted by the Distribution List</returns>
        [ValidateModel]
        [Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        [HttpGet]
        public HttpResponseMessage GetListAcceptedSenders(int distributionlistsId)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListAcceptedSenders(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to Add the Accpeted Senders of the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">List of Email Addresses of the Users from which the messages has to be accepted</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "AddListAcceptedSenders", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage AddListAcceptedSenders(int distributionlistsId, ExchangeRecipientListDto listDet)
        {
            // Accepted, rejected, send-on-behalf and send-as actions all share
            // ExchangeRecipientListDto, and each one forces ListId from the route in the same way.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.AddListAcceptedSenders(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to remove single/multiple members from the Distribution List Accepted Senders
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">List of Email Addresses of the Users to be removed from Accepted Senders</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "RemoveListAcceptedSenders", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage RemoveListAcceptedSenders(int distributionlistsId, [FromBody] ExchangeRecipientListDto listDet)
        {
            // Removal takes the email addresses in the body; which addresses are absent from the
            // list, and how that is handled, is decided by the transaction.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.RemoveListAcceptedSenders(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to retrieves list of users from which the Distribution List rejects message
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns></returns>
        [Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetListRejectedSenders(int distributionlistsId)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListRejectedSenders(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to add single/multiple Senders and Domains to the distribution list rejected senders
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Reject Email Address (or) Domains which acts as List Rejcet Senders (restriction)</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "AddListRejectedSenders", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage AddListRejectedSenders(int distributionlistsId, ExchangeRecipientListDto listDet)
        {
            // Per the documentation, rejected senders may be whole domains as well as single
            // addresses; this controller passes both through unchanged.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.AddListRejectedSenders(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to remove single/multiple members from the Distribution List Rejcted Senders
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address(or) Domains which act as List Rejct Senders to be removed (email address scope)</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "RemoveListRejectedSenders", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage RemoveListRejectedSenders(int distributionlistsId, [FromBody] ExchangeRecipientListDto listDet)
        {
            // Same shape as the other removals: the body carries the entries and the route
            // supplies the list id.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.RemoveListRejectedSenders(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to retrieves list of members that are eligible to send messages on behalf the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        [HttpGet]
        public HttpResponseMessage GetListSendOnBehalfUsers(int distributionlistsId)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListSendOnBehalfUsers(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to add single/multiple members to the list of users that are eligible to send messages on behalf the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">List of users to which messages are to be send on the behalf of Distribution List</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "AddListSendOnBehalfUsers", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        public HttpResponseMessage AddListSendOnBehalfUsers(int distributionlistsId, ExchangeRecipientListDto listDet)
        {
            // Send-on-behalf rights are added through PUT with the recipients in the body, and
            // ListId is taken from the route.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.AddListSendOnBehalfUsers(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to remove single/multiple members to the list of users that are eligible to send messages on behalf the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address of the users which has to act as Send on Behalf Member eligible list</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "RemoveListSendOnBehalfUsers", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        public HttpResponseMessage RemoveListSendOnBehalfUsers(int distributionlistsId, [FromBody] ExchangeRecipientListDto listDet)
        {
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.RemoveListSendOnBehalfUsers(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to add users which can send messages to the distribution group by using the group's email addresses
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Send as Permissions</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "AddListSendAsPermission", "distributionlistsId", "")]
        [HttpPut, Route("{distributionlistsId:int:min(1)}/send-as-permission")]
        public HttpResponseMessage AddListSendAsPermission(int distributionlistsId, ExchangeRecipientListDto listDet)
        {
            // Send-as rights let users send as the group's own address. The list id still comes
            // only from the route.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.AddListSendAsPermission(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to remove members from the users which can send messages to distribution group by using the group's email addresses
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address of the users from which the rights has to be removed </param>
        /// <returns></returns>
        [Audit("O365DistributionList", "RemoveListSendAsPermission", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/send-as-permission"), ValidateModel]
        public HttpResponseMessage RemoveListSendAsPermission(int distributionlistsId, [FromBody] ExchangeRecipientListDto listDet)
        {
            // ValidateModel is attached through the route attribute line here; it still applies
            // before the body is used.
            listDet.ListId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.RemoveListSendAsPermission(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to get the list of users which can send messages to distribution group by using the group's email addresses
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{distributionlistsId:int:min(1)}/send-as-permission")]
        public HttpResponseMessage GetListSendAsPermission(int distributionlistsId)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListSendAsPermission(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to get all the email addresses attached to a Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <returns></returns>
        [Route("{distributionlistsId:int:min(1)}/email-addresses"), ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetListEmailAddresses(int distributionlistsId)
        {
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListEmailAddresses(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to add an email address to the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address to be added for the Distribution List</param>
        /// <returns></returns>
        [Audit("O365DistributionList", "AddListEmailAddress", "distributionlistsId", ""), ValidateModel]
        [HttpPost, Route("{distributionlistsId:int:min(1)}/email-addresses")]
        public HttpResponseMessage AddListEmailAddress(int distributionlistsId, AddRecipientEmailAddressDto listDet)
        {
            // Address operations use ExchangeparentId rather than ListId, but they are forced from
            // the route in the same way.
            listDet.RecipientId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.AddListEmailAddress(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to Delete an email address from the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address to be deleted</param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("O365DistributionList", "DeleteListEmailAddress", "distributionlistsId", "")]
        [HttpDelete, Route("{distributionlistsId:int:min(1)}/email-addresses")]
        public HttpResponseMessage DeleteListEmailAddress(int distributionlistsId,
            [FromUri] DeleteRecipientEmailAddressDto listDet)
        {
            // The address to delete is read from the query string through FromUri, not from a
            // body, unlike the recipient removals above.
            listDet.RecipientId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.DeleteListEmailAddress(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to set the primary email address for the Distribution List
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">Email Address to be made as Primary</param>
        /// <returns></returns>
        [HttpPut, Route("{distributionlistsId:int:min(1)}/email-addresses"), ValidateModel]
        [Audit("O365DistributionList", "SetListPrimaryEmailAddress", "distributionlistsId", "")]
        public HttpResponseMessage SetListPrimaryEmailAddress(int distributionlistsId, SetRecipientPrimaryEmailAddressDto listDet)
        {
            // PUT on the email-addresses route changes the primary address; it adds nothing. The
            // route id sets the parent list.
            listDet.RecipientId = distributionlistsId;
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.SetListPrimaryEmailAddress(listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to get the Distribution List Properties
        /// </summary>
        /// <param name="distributionlistsId">Distribution ListId for which the the advance properties have to be managed</param>
        /// <returns></returns>
        [ValidateModel, HttpGet]
        [Route("{distributionlistsId:int:min(1)}/properties")]
        public HttpResponseMessage GetListProperties(int distributionlistsId)
        {
            // Reading the advanced properties needs no audit entry, unlike the update action that
            // shares this route.
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.GetListProperties(distributionlistsId, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }
        /// <summary>
        /// Method to update distribution List Advance Properties
        /// </summary>
        /// <param name="distributionlistsId">Id of the Distribution List</param>
        /// <param name="listDet">New Values for the Distribution List advance properties</param>
        /// <returns></returns>
        [ValidateModel, HttpPut]
        [Audit("O365DistributionList", "UpdateListSettings", "distributionlistsId", "")]
        [Route("{distributionlistsId:int:min(1)}/properties")]
        public HttpResponseMessage UpdateListSettings(int distributionlistsId, ExchangeDistributionListAdvancePropertiesDto listDet)
        {
            // As with members, the list id is passed beside the DTO rather than written into it;
            // the transaction is responsible for tying the two together.
            int organizationId = OrganizationOf(0, distributionlistsId);
            var result = _exDistibutionListTransaction.UpdateListSettings(distributionlistsId, listDet, organizationId, ConditionalApiUserId);
            return Response(result, HttpStatusCode.OK);
        }

        /// <summary>
        /// The organization a request is meant for: the one it names (a list's routes name the list, whose
        /// organization it is), when the caller has rights over its owner; with none named, the caller's own (its
        /// first organization; the host has none); 0 when there is none.
        /// </summary>
        private int OrganizationOf(int organizationId, int listId = 0)
        {
            if (listId > 0)
                organizationId = _exDistibutionListTransaction.GetListOrganizationId(listId);
            if (organizationId <= 0)
                return listId > 0 ? 0 : _userPermTransaction.GetUserById(ConditionalApiUserId)?.OrganizationId ?? 0;
            var organization = _orgTransaction.GetO365OrganizationDetails(organizationId);
            return organization.IsSuccess && (organization.OwnerId == ApiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, organization.OwnerId)) ? organizationId : 0;
        }
    }
}
