/*
 * Exposes resource mailbox administration as a REST API under office365/resource-mailboxes. It
 * covers creation, lookup, search and deletion, plus archive, properties, email addresses, send
 * permissions, forwarding, statistics, delegates, booking policies and list memberships. A request
 * is matched by HTTP verb and route template, passes the controller's filter attributes, and
 * reaches an action that makes exactly one call on the resource mailbox transaction. That call
 * receives the route id, any bound DTO data and ApiUserInformation from BaseController. The
 * returned object's ResponseCode and Response are turned into an HttpResponseMessage, with the
 * action choosing the final status and whether JSON output is forced. The controller keeps no
 * state between requests beyond the transactions stored by its constructor.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

using AutoMapper;

using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every Route below is relative to this prefix. Route("") answers at the prefix itself, and
    /// "{mailboxId:int:min(1)}/stats" answers at office365/resource-mailboxes/5/stats for mailbox
    /// 5. Because ValidateRights is declared on the class, it applies to every action here, not
    /// only to those that also carry ValidateModel or Audit.
    /// </summary>
    [RoutePrefix("office365/resource-mailboxes")]
    [ValidateRights]
    public class Office365ResourceMailboxController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOffice365MailboxTransaction _o365MailboxTransaction;
        /// <summary>
        /// Receives the call made by each action. Each call returns an object exposing ResponseCode
        /// and Response. ResponseCode is an integer that is compared with StatusCodes constants and
        /// cast to HttpStatusCode; Response is the body written back to the client.
        /// </summary>
        private readonly IOffice365ResourceMailboxTransaction _o365ResourceMailboxTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        #region " Constructor "

        /// <summary>
        /// The transactions arrive as constructor parameters and are kept in readonly fields, so a
        /// controller instance uses the same transaction objects for its whole lifetime. base()
        /// runs BaseController's parameterless constructor before the assignments.
        /// </summary>
        public Office365ResourceMailboxController
            (
            IOffice365MailboxTransaction o365MailboxTransaction,
            IUserPermissionsTransaction userPermTransaction,
            IOffice365ResourceMailboxTransaction o365ResourceMailboxTransaction,
            IOrganizationTransaction organizationTransaction
            ) : base()
        {
            _o365MailboxTransaction = o365MailboxTransaction;
            _userPermTransaction = userPermTransaction;
            _o365ResourceMailboxTransaction = o365ResourceMailboxTransaction;
            _organizationTransaction = organizationTransaction;
        }

        #endregion

        #region " General Methods "

        // POST office365/resource-mailboxes
        [Attributes.Filters.ValidateModel]
        [Audit("Office365ResourceMailbox", "AddExchangeResourceMailbox", "", "input.DisplayName")]
        [Route("")]
        [HttpPost]
        public HttpResponseMessage AddExchangeResourceMailbox(ExchangeResourceMailboxDto input)
        {
            // The whole validated DTO goes to the transaction together with the caller's
            // information. The action adds no checks of its own, so any rejection reaches the
            // client only through the returned ResponseCode.
            var resourceMailboxProcessResponse = _o365ResourceMailboxTransaction.AddResourceMailbox(input, ApiUserInformation);

            // Success here means the created code, not 200. When the transaction reports created,
            // the reply is 201 with the JSON formatter forced, so the body is JSON whatever the
            // Accept header asks. Any other code, including a 200, is cast straight to
            // HttpStatusCode and the body is content-negotiated. For example, a 409 from the
            // transaction reaches the client as 409 in whatever format the Accept header selects.
            return
                resourceMailboxProcessResponse.ResponseCode != StatusCodes.Status201Created
                    ? Request.CreateResponse((HttpStatusCode)resourceMailboxProcessResponse.ResponseCode, resourceMailboxProcessResponse.Response)
                    : Request.CreateResponse(HttpStatusCode.Created, resourceMailboxProcessResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // GET office365/resource-mailboxes/{exgMailboxId}
        [HttpGet]
        [Route("{exgMailboxId:int:min(1)}", Name = nameof(GetOffice365ResourceMailboxDetails))]
        public HttpResponseMessage GetOffice365ResourceMailboxDetails(int exgMailboxId)
        {
            // The route Name lets other code build a link to this resource by name, for example
            // with Url.Link. Because of the int:min(1) constraint, an id of 0, a negative id or a
            // non-numeric segment never selects this action.
            var resourceMailboxProcessResponse = _o365ResourceMailboxTransaction.FindResourceMailbox(exgMailboxId, ApiUserInformation);

            // Only a 200 forces the JSON formatter. An error code such as 404 keeps its status and
            // is serialized by content negotiation, so the client's Accept header decides the
            // format of the error body.
            return resourceMailboxProcessResponse.ResponseCode == StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)resourceMailboxProcessResponse.ResponseCode, resourceMailboxProcessResponse.Response, Configuration.Formatters.JsonFormatter)
                    : Request.CreateResponse((HttpStatusCode)resourceMailboxProcessResponse.ResponseCode, resourceMailboxProcessResponse.Response);
        }

        // GET office365/resource-mailboxes
        [HttpGet]
        [Route("")]
        public HttpResponseMessage GetAllExchangeResourceMailboxs([FromUri]ExchangeResourceMailboxSearchDto searchDto)
        {
            // FromUri binds searchDto from the query string rather than the body, which a GET
            // normally does not carry. How each search field filters the result is left entirely
            // to the transaction.
            var resourceMailboxProcessResponse = _o365ResourceMailboxTransaction.GetExchangeResourceMailboxs(searchDto, ApiUserInformation);

            // Follows the same rule as the single lookup: JSON is forced only for a 200, and other
            // codes pass through with a negotiated body.
            return resourceMailboxProcessResponse.ResponseCode == StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)resourceMailboxProcessResponse.ResponseCode, resourceMailboxProcessResponse.Response, Configuration.Formatters.JsonFormatter)
                    : Request.CreateResponse((HttpStatusCode)resourceMailboxProcessResponse.ResponseCode, resourceMailboxProcessResponse.Response);
        }

        // DELETE office365/resource-mailboxes/{exgMailboxId}
        [Audit("Office365ResourceMailbox", "DeleteExchangeResourceMailbox", "exgMailboxId", "")]
        [HttpDelete]
        [Route("{exgMailboxId:int:min(1)}")]
        public HttpResponseMessage DeleteExchangeResourceMailbox(int exgMailboxId)
        {
            // Deletion needs only the route id and reads no body. The Audit attribute above names
            // exgMailboxId, which is the parameter this action takes.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailbox(exgMailboxId, ApiUserInformation);

            // The code is passed through untouched. The cast accepts any integer, so a value with
            // no named HttpStatusCode member, such as 422, is still sent as 422 rather than mapped
            // to another status.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        #endregion

        #region " Archive Mailbox Methods "

        // POST office365/resource-mailboxes/{mailboxId}/archive-mailbox
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [HttpPost]
        [Audit("Office365ResourceMailbox", "AddArchiveResourceMailbox", "mailboxId","")]
        public HttpResponseMessage AddArchiveResourceMailbox(int mailboxId, CreateArchiveMailboxDto arcMbxDet)
        {
            // Only the route id and the caller's information reach the transaction's archive
            // creation call.
            var processResponse = _o365ResourceMailboxTransaction.AddArchiveResourceMailbox(mailboxId, ApiUserInformation);

            // The transaction's code is not passed through here. Anything other than 200 is
            // answered as 409 Conflict, and a 200 is answered as 201 Created with JSON forced. For
            // example, a 404 or a 403 from the transaction both reach the client as 409, while the
            // transaction's body is still returned unchanged.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse(HttpStatusCode.Conflict, processResponse.Response)
                    : Request.CreateResponse(HttpStatusCode.Created, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // GET office365/resource-mailboxes/{mailboxId}/archive-mailbox
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [HttpGet]
        public HttpResponseMessage GetArchiveResourceMailboxSettings(int mailboxId)
        {
            // Reads the archive settings of the mailbox named by the route id.
            var processResponse = _o365ResourceMailboxTransaction.GetArchiveMailboxSettings(mailboxId, ApiUserInformation);

            // Uses the same remapping as archive creation. A 200 from the transaction is sent as
            // 201 Created with JSON forced, and every other code is sent as 409 Conflict with a
            // negotiated body.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse(HttpStatusCode.Conflict, processResponse.Response)
                    : Request.CreateResponse(HttpStatusCode.Created, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/archive-mailbox/enable-disable
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/archive-mailbox/enable-disable")]
        [HttpPut]
        [Audit("Office365ResourceMailbox", "UpdateArchiveResourceMailboxStatus", "mailboxId", "")]
        public HttpResponseMessage UpdateArchiveResourceMailboxStatus(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet)
        {
            // The enable/disable DTO goes to the transaction unchanged along with the route id, so
            // the resulting archive state is decided there from the DTO's fields.
            var processResponse = _o365ResourceMailboxTransaction.UpdateArchiveMailboxSettings(mailboxId, arcMbxDet, ApiUserInformation);

            // Status and body come straight from the transaction, and content negotiation formats
            // the body for success and failure alike.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        #endregion

        #region " General Properties Methods "

        // PUT office365/resource-mailboxes/{mailboxId}/general-properties
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "UpdateExchangeResourceMailboxGeneralProperties", "exgMailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/general-properties")]
        public HttpResponseMessage UpdateExchangeResourceMailboxGeneralProperties(int mailboxId, Models.Exchange.UpdateUserGeneralPropertiesDto input)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.UpdateExchangeResourceMailboxGeneralProperties(mailboxId, input, ApiUserInformation);

            // The transaction's code and body are returned as they are, with no JSON forcing. A
            // successful update is therefore serialized in whatever format the Accept header
            // selects.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // GET office365/resource-mailboxes/{mailboxId}/general-properties
        [Route("{mailboxId:int:min(1)}/general-properties", Name = nameof(GetOffice365ResourceMailboxGeneralProperties))]
        [HttpGet]
        public HttpResponseMessage GetOffice365ResourceMailboxGeneralProperties(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetExchangeResourceMailboxGeneralProperties(mailboxId, ApiUserInformation);

            // A plain passthrough. The route Name on this action lets other code generate a link
            // to a mailbox's general properties by name.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }
        #endregion

        #region " Advanced Properties Methods "

        // GET office365/resource-mailboxes/{mailboxId}/advanced-properties
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/advanced-properties", Name = nameof(GetOffice365ResourceMailboxAdvancedProperties))]
        public HttpResponseMessage GetOffice365ResourceMailboxAdvancedProperties(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetExchangeResourceMailboxAdvancedProperties(mailboxId, ApiUserInformation);

            // Passthrough of the advanced properties read. As with the other GETs here, ids below
            // 1 or non-integer ids never reach this action because of the route constraint.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/advanced-properties
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "UpdateExchangeResourceMailboxAdvancedProperties", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/advanced-properties")]
        public HttpResponseMessage UpdateExchangeResourceMailboxAdvancedProperties(int mailboxId, Models.Exchange.UserMailboxAdvancedPropertiesDto input)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.UpdateExchangeResourceMailboxAdvancedProperties(mailboxId, input, ApiUserInformation);

            // The response mirrors the transaction's code and body, so a problem the transaction
            // finds in the DTO comes back with whatever status it chose.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        #endregion

        #region " Email address Methods "

        // GET office365/resource-mailboxes/{mailboxId}/email-addresses
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxEmailAddresses(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetResourceMailboxEmailAddresses(mailboxId, ApiUserInformation);

            // Lists the mailbox's email addresses, with code and body passed straight through.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // POST office365/resource-mailboxes/{mailboxId}/email-addresses
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [HttpPost]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxEmailAddresses", "mailboxId", "")]
        public HttpResponseMessage AddResourceMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxEmailAddresses(mailboxId, mbxDet, ApiUserInformation);

            // GET, POST, DELETE and PUT share the email-addresses template and are told apart only
            // by the HTTP verb. On a 200 the JSON formatter is forced; any other code keeps the
            // transaction's status and a negotiated body.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/email-addresses
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "DeleteResourceMailboxEmailAddresses", "mailboxId", "")]
        public HttpResponseMessage DeleteResourceMailboxEmailAddresses(int mailboxId, [FromUri] DeleteUserMailboxEmailAddressDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxEmailAddresses(mailboxId, mbxDet.EmailAddress, ApiUserInformation);

            // Because of FromUri, the address to remove is read from the query string, not the
            // body, and only its EmailAddress field is handed on. The reply follows the add
            // action's rule: JSON is forced for a 200 only.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/email-addresses
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [HttpPut]
        [Audit("Office365ResourceMailbox", "SetPrimaryEmailAddresses", "mailboxId", "")]
        [ValidateModel]
        public HttpResponseMessage SetPrimaryEmailAddresses(int mailboxId, SetPrimaryEmailAddressDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.SetPrimaryEmailAddresses(mailboxId, mbxDet.EmailAddress, ApiUserInformation);

            // A single EmailAddress from the PUT body is passed to SetPrimaryEmailAddresses. The
            // response follows the same rule: JSON is forced for a 200, and other codes are
            // negotiated.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Send on behalf Methods "

        // GET office365/resource-mailboxes/{mailboxId}/send-on-behalf
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxSendOnBehalfUsers(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetResourceMailboxSendOnBehalfUsers(mailboxId, ApiUserInformation);

            // Returns the current send-on-behalf list with status and body unchanged.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/send-on-behalf
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxSendOnBehalfUsers", "mailboxId", "")]
        public HttpResponseMessage AddResourceMailboxSendOnBehalfUsers(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxSendOnBehalfUsers(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // The PUT forwards the DTO's UserIdList to the add method, and the DELETE below
            // forwards the same kind of list to the remove method, so the verb alone selects the
            // operation. JSON is forced only for a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/send-on-behalf
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxSendOnBehalfUsers", "mailboxId", "")]
        public HttpResponseMessage RemoveResourceMailboxSendOnBehalfUsers(int mailboxId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxSendOnBehalfUsers(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // FromBody makes this DELETE read its UserIdList from the request body. mbxDet is
            // dereferenced directly, so a body has to be present for the call to reach the
            // transaction.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Accepted senders Methods "

        // GET office365/resource-mailboxes/{mailboxId}/accepted-senders
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxAcceptedSenders(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetResourceMailboxAcceptedSenders(mailboxId, ApiUserInformation);

            // Passthrough of the accepted-senders read.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/accepted-senders
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxAcceptedSenders", "mailboxId", "")]
        public HttpResponseMessage AddResourceMailboxAcceptedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxAcceptedSenders(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Follows the same add pattern as send-on-behalf: UserIdList goes to the add method,
            // and only a 200 forces JSON. For example, a 400 from the transaction stays 400 with a
            // negotiated body.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/accepted-senders
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxAcceptedSenders", "mailboxId", "")]
        public HttpResponseMessage RemoveResourceMailboxAcceptedSenders(int mailboxId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxAcceptedSenders(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Removal reads the ids from the DELETE body. The reply keeps the transaction's code
            // and forces JSON only on success.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Rejected senders Methods "

        // GET office365/resource-mailboxes/{mailboxId}/rejected-senders
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxRejectedSenders(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetResourceMailboxRejectedSenders(mailboxId, ApiUserInformation);

            // Rejected senders are read and returned with the transaction's status and body
            // unchanged.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/rejected-senders
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxRejectedSenders", "mailboxId", "")]
        public HttpResponseMessage AddResourceMailboxRejectedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxRejectedSenders(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Mirrors the accepted-senders add: the list goes to the rejected-senders add method,
            // and JSON is forced only for a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/rejected-senders
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxRejectedSenders", "mailboxId", "")]
        public HttpResponseMessage RemoveResourceMailboxRejectedSenders(int mailboxId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxRejectedSenders(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Removal of rejected senders reads its ids from the body and uses the same reply rule
            // as the add.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Full access to mailbox Methods "

        // GET office365/resource-mailboxes/{mailboxId}/full-access-permissions
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [HttpGet]
        public HttpResponseMessage GetUserFullAccessPermission(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetUserFullAccessPermission(mailboxId, ApiUserInformation);

            // Returns the holders of full access to the mailbox, with status and body unchanged.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/full-access-permissions
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddUserFullAccessPermission", "mailboxId", "")]
        public HttpResponseMessage AddUserFullAccessPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddUserFullAccessPermission(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // The ids in UserIdList are handed to AddUserFullAccessPermission in one call. How a
            // partly invalid list is handled, all at once or per user, is decided by the
            // transaction. The reply forces JSON on a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/full-access-permissions
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveUserFullAccessPermission", "mailboxId", "")]
        public HttpResponseMessage RemoveUserFullAccessPermission(int mailboxId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveUserFullAccessPermission(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Removes full access for the ids listed in the request body, using the same reply
            // rule as the add.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Send As methods "

        // PUT office365/resource-mailboxes/{mailboxId}/send-as-permissions
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddUserSendAsPermission", "mailboxId", "")]
        public HttpResponseMessage AddUserSendAsPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.AddUserSendAsPermission(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // Send-as grants follow the same shape: the list goes to the transaction, and JSON is
            // forced only when it reports 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/send-as-permissions
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveUserSendAsPermission", "mailboxId", "")]
        public HttpResponseMessage RemoveUserSendAsPermission(int mailboxId, [FromBody] ExchangeRecipientListDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.RemoveUserSendAsPermission(mailboxId, mbxDet.UserIdList, ApiUserInformation);

            // The DELETE body carries the ids whose send-as permission is removed; the reply rule
            // is unchanged.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // GET office365/resource-mailboxes/{mailboxId}/send-as-permissions
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [HttpGet]
        public HttpResponseMessage GetUserSendAsPermission(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetUserSendAsPermission(mailboxId, ApiUserInformation);

            // The HTTP verb alone separates this read from the PUT and DELETE above on the same
            // template. Code and body pass straight through.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        #endregion

        #region " Mailflow - forwarding address Methods "

        // GET office365/resource-mailboxes/{mailboxId}/forwarding-address
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        [HttpGet]
        public HttpResponseMessage GetUserForwardingAddress(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.MailFlowGetForwardingAddress(mailboxId, ApiUserInformation);

            // The GET calls MailFlowGetForwardingAddress, and its code and body are returned
            // untouched.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/forwarding-address
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "UpdateUserForwardingAddress", "mailboxId", "")]
        public HttpResponseMessage UpdateUserForwardingAddress(int mailboxId, ExchangeMailboxForwardingDto mbxDet)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.MailFlowSetForwardingAddress(mailboxId, mbxDet, ApiUserInformation);

            // The whole forwarding DTO goes to MailFlowSetForwardingAddress, so the transaction
            // decides the new forwarding setup from its fields. JSON is forced only on a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        #endregion

        #region " Get resource mailbox stats "
        // GET office365/resource-mailboxes/{mailboxId}/stats
        [Route("{mailboxId:int:min(1)}/stats")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxStatistics(int mailboxId)
        {
            // Statistics are requested for the mailbox named by the route id, with no body or
            // query data involved.
            var statsResult = _o365ResourceMailboxTransaction.GetResourceMailboxStatistics(mailboxId, ApiUserInformation);

            // Unlike most actions, this one forces the JSON formatter for every code. An error
            // body from the transaction is therefore also JSON, regardless of the Accept header.
            return Request.CreateResponse((HttpStatusCode)statsResult.ResponseCode, statsResult.Response, Configuration.Formatters.JsonFormatter);
        }
        #endregion

        #region " AD - Delegate to Resource Mailbox "

        // PUT office365/resource-mailboxes/{mailboxId}/delegates
        [ValidateModel]
        [HttpPut]
        [Audit("Office365ResourceMailbox", "AddDelegatesForResourceMailbox", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage AddDelegatesForResourceMailbox(int mailboxId, ExchangeRecipientListDto input)
        {
            // The delegate ids come from input.UserIdList in the PUT body and are passed in a
            // single call.
            var processResponse = _o365ResourceMailboxTransaction.AddDelegatesForResourceMailbox(mailboxId, input.UserIdList, ApiUserInformation);

            // Follows the rule used by the other list-changing actions: JSON is forced for a 200,
            // and other codes keep their status with a negotiated body.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // GET office365/resource-mailboxes/{mailboxId}/delegates
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage GetDelegatesForResourceMailbox(int mailboxId)
        {
            // Reads the delegates of the resource mailbox.
            var processResponse = _o365ResourceMailboxTransaction.GetDelegatesForResourceMailbox(mailboxId, ApiUserInformation);

            // As with statistics, JSON is forced whatever the code, so a 404 body is also written
            // as JSON.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/delegates
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveDelegatesForResourceMailbox", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage RemoveDelegatesForResourceMailbox(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Delegate removal reads its ids from the DELETE body; input must be present because
            // it is dereferenced directly.
            var processResponse = _o365ResourceMailboxTransaction.RemoveDelegatesForResourceMailbox(mailboxId, input.UserIdList, ApiUserInformation);

            // Same reply rule as the delegate add: JSON only on a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }
        #endregion

        #region " AD - Resource Mailbox Booking Policies "

        #region " Book In Policy "

        // PUT office365/resource-mailboxes/{mailboxId}/book-in-policy-users
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxBookInPolicyRequest", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        public HttpResponseMessage AddResourceMailboxBookInPolicyRequest(int mailboxId, ExchangeRecipientListDto input)
        {
            // The book-in policy add passes the body's UserIdList straight to the transaction.
            var getResult = _o365ResourceMailboxTransaction.AddResourceMailboxBookInPolicyRequest(mailboxId, input.UserIdList, ApiUserInformation);

            // Unlike the delegate and permission actions, no JSON formatter is forced, even on
            // success. Code and body are returned exactly as the transaction produced them.
            return Request.CreateResponse((HttpStatusCode)getResult.ResponseCode, getResult.Response);
        }

        // GET office365/resource-mailboxes/{mailboxId}/book-in-policy-users
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        public HttpResponseMessage GetResourceMailboxBookInPolicyUsers(int mailboxId)
        {
            // Reads the users on the book-in policy for the mailbox named by the route id.
            var getResult = _o365ResourceMailboxTransaction.GetResourceMailboxBookInPolicyUsers(mailboxId, ApiUserInformation);

            // Plain passthrough with a content-negotiated body.
            return Request.CreateResponse((HttpStatusCode)getResult.ResponseCode, getResult.Response);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/book-in-policy-users
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxBookInPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        public HttpResponseMessage RemoveResourceMailboxBookInPolicyUsers(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // The ids to take off the book-in policy come from the DELETE body.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxBookInPolicyUsers(mailboxId, input.UserIdList, ApiUserInformation);

            // Status and body are returned unchanged, with no special handling for success.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }
        #endregion

        #region " Request In Policy "

        // PUT office365/resource-mailboxes/{mailboxId}/request-in-policy-users
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxRequestInPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        public HttpResponseMessage AddResourceMailboxRequestInPolicyUsers(int mailboxId, ExchangeRecipientListDto input)
        {
            // The request-in policy add follows the book-in shape: UserIdList from the PUT body,
            // passed in one call.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxRequestInPolicyUsers(mailboxId, input.UserIdList, ApiUserInformation);

            // Plain passthrough; no JSON forcing on any code.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // GET office365/resource-mailboxes/{mailboxId}/request-in-policy-users
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        public HttpResponseMessage GetResourceMailboxRequestInPolicyUsers(int mailboxId)
        {
            // Reads the request-in policy users of the mailbox.
            var getResult = _o365ResourceMailboxTransaction.GetResourceMailboxRequestInPolicyUsers(mailboxId, ApiUserInformation);

            // Returns the transaction's code and body as they are.
            return Request.CreateResponse((HttpStatusCode)getResult.ResponseCode, getResult.Response);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/request-in-policy-users
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxRequestInPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        public HttpResponseMessage RemoveResourceMailboxRequestInPolicyUsers(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Removal from the request-in policy reads its ids from the DELETE body.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxRequestInPolicyUsers(mailboxId, input.UserIdList, ApiUserInformation);

            // Passthrough of code and body, matching the other booking policy actions.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }
        #endregion

        #region " Request out of Policy "

        // PUT office365/resource-mailboxes/{mailboxId}/request-out-policy-users
        [HttpPut]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "AddResourceMailboxOutPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        public HttpResponseMessage AddResourceMailboxOutPolicyUsers(int mailboxId, ExchangeRecipientListDto input)
        {
            // Adds users to the out-of-policy request list; the ids come from the PUT body's
            // UserIdList.
            var processResponse = _o365ResourceMailboxTransaction.AddResourceMailboxOutPolicyUsers(mailboxId, input.UserIdList, ApiUserInformation);

            // Passthrough without JSON forcing, consistent with the other booking policy actions.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // GET office365/resource-mailboxes/{mailboxId}/request-out-policy-users
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        public HttpResponseMessage GetResourceMailboxOutPolicyUsers(int mailboxId)
        {
            // Reads the out-of-policy request users of the mailbox.
            var getResult = _o365ResourceMailboxTransaction.GetResourceMailboxOutPolicyUsers(mailboxId, ApiUserInformation);

            // Returns the transaction's code and body unchanged.
            return Request.CreateResponse((HttpStatusCode)getResult.ResponseCode, getResult.Response);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/request-out-policy-users
        [HttpDelete]
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "RemoveResourceMailboxOutPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        public HttpResponseMessage RemoveResourceMailboxOutPolicyUsers(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Removal from the out-of-policy list reads its ids from the DELETE body.
            var processResponse = _o365ResourceMailboxTransaction.RemoveResourceMailboxOutPolicyUsers(mailboxId, input.UserIdList, ApiUserInformation);

            // Passthrough of code and body.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }
        #endregion

        #region " Policy Properties "

        // PUT office365/resource-mailboxes/{mailboxId}/resource-mailbox-policy-settings
        [ValidateModel]
        [Audit("Office365ResourceMailbox", "UpdateResourceMaiboxPolicySettings", "exgMailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/resource-mailbox-policy-settings")]
        public HttpResponseMessage UpdateResourceMaiboxPolicySettings(int mailboxId, ResourceMailboxPropertiesDto input)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.UpdateResourceMaiboxPolicySettings(mailboxId, input, ApiUserInformation);

            // The policy settings DTO goes whole to the transaction, which applies it to the
            // mailbox named by the route id. The reply mirrors the transaction's code and body.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // GET office365/resource-mailboxes/{mailboxId}/resource-mailbox-policy-settings
        [Route("{mailboxId:int:min(1)}/resource-mailbox-policy-settings", Name = nameof(GetOffice365ResourceMaiboxPolicySettings))]
        [HttpGet]
        public HttpResponseMessage GetOffice365ResourceMaiboxPolicySettings(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetResourceMaiboxPolicySettings(mailboxId, ApiUserInformation);

            // The route Name lets other code link to a mailbox's policy settings by name. Status
            // and body pass straight through.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);

        }
        #endregion

        #endregion

        #region " Lists Methods "
        // GET office365/resource-mailboxes/{mailboxId}/memberships
        [Route("{mailboxId:int:min(1)}/memberships")]
        [HttpGet]
        public HttpResponseMessage GetAllListsOfUserMailbox(int mailboxId)
        {
            // Main Checks occur in within the transaction.
            var processResponse = _o365ResourceMailboxTransaction.GetAllListsOfUserMailbox(mailboxId, ApiUserInformation);

            // Reads the lists the mailbox belongs to, with code and body returned unchanged.
            return Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response);
        }

        // PUT office365/resource-mailboxes/{mailboxId}/memberships
        [ValidateModel]
        [Audit("Office365Mailbox", "AddUserMailboxToList", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/memberships")]
        public HttpResponseMessage AddUserMailboxToList(int mailboxId, ExchangeRecipientListDto input)
        {
            // For each list id in input (ensure exists first), add user (we validate it in the actual transaction)
            var processResponse = _o365ResourceMailboxTransaction.AddUserMailboxToLists(mailboxId, input.UserIdList, ApiUserInformation);

            // Here the UserIdList field is handed to AddUserMailboxToLists as the set of list ids
            // to join, all in one call. JSON is forced only on a 200.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }

        // DELETE office365/resource-mailboxes/{mailboxId}/memberships
        [ValidateModel]
        [Audit("Office365Mailbox", "RemoveUserMailboxFromList", "mailboxId", "")]
        [HttpDelete]
        [Route("{mailboxId:int:min(1)}/memberships")]
        public HttpResponseMessage RemoveUserMailboxFromList(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Removes it from the list (if it is already a member)
            var processResponse = _o365ResourceMailboxTransaction.RemoveMailboxMembershipsFromLists(mailboxId, input.UserIdList, ApiUserInformation);

            // RemoveMailboxMembershipsFromLists receives the list ids from the DELETE body. The
            // reply follows the add's rule: JSON for a 200, negotiated output otherwise.
            return processResponse.ResponseCode != StatusCodes.Status200OK
                    ? Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response)
                    : Request.CreateResponse((HttpStatusCode)processResponse.ResponseCode, processResponse.Response, Configuration.Formatters.JsonFormatter);
        }
        #endregion
    }
}
