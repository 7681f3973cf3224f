/*
 * Exposes HTTP endpoints under office365/mailboxes for reading and changing Office365 mailboxes.
 * Each action hands its work to the injected mailbox transaction, passing the caller's OwnerId and
 * the mailbox id from the route. Read actions either return the transaction's result with 200, or
 * first fetch the mailbox through GetOffice365Mailbox and answer 404 when that fetch yields null.
 * Write actions get back a dictionary of validation errors and turn it into one status: empty
 * gives 204, a NotFoundError key gives 404, a ConflictError key gives 409, and any other content
 * gives 400 with the whole dictionary. The constructor must run before any action, because it
 * copies InvokedFor into three of the transactions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Office365 Mailbox API controller class
    /// </summary>
    [ValidateRights]
    [RoutePrefix("office365/mailboxes")]
    public class Office365MailboxController : BaseController
    {
        #region [Variable]

        /// <summary>
        /// The transaction fields are readonly and set only in the constructor, so every action on
        /// one controller instance works with the same transaction objects.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOffice365MailboxTransaction _mailboxTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;
        /// <summary>
        /// The answer an action builds before it returns it.
        /// </summary>
        private new HttpResponseMessage Response { get; set; }
        private readonly IServersTransaction _serversTransaction;
        #endregion

        #region [Constructor]
        /// <summary>
        /// Mailbox API Controller Constructor
        /// </summary>
        /// <param name="imailboxTransaction"></param>
        /// <param name="userPermTransaction"></param>
        /// <param name="organizationTransaction"></param>
        /// <param name="serverResourceTransaction"></param>
        /// <param name="serversTransaction"></param>
        /// <param name="queuedOperationTransaction"></param>
        public Office365MailboxController(IOffice365MailboxTransaction imailboxTransaction, IUserPermissionsTransaction userPermTransaction,
            IOrganizationTransaction organizationTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction, IQueuedOperationTransaction queuedOperationTransaction)
        {
            // The constructor stores its arguments without checking them. The organization,
            // mailbox and user permission transactions must be non-null, because the InvokedFor
            // assignments below dereference them and would throw a NullReferenceException during
            // construction.
            _userPermTransaction = userPermTransaction;
            _organizationTransaction = organizationTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _serversTransaction = serversTransaction;
            _mailboxTransaction = imailboxTransaction;

            // Runs after every field is assigned, so each of these three transactions holds the
            // controller's InvokedFor value before any action calls into it.
            _organizationTransaction.InvokedFor = InvokedFor;
            _mailboxTransaction.InvokedFor = InvokedFor;
            _userPermTransaction.InvokedFor = InvokedFor;
        }
        #endregion

        #region [Get]
        /// <summary>
        /// Get Office365 mailbox details
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        [Route("{exgMailboxId:int:min(1)}", Name = "GetOffice365MailboxDetails")]
        [HttpGet]
        public HttpResponseMessage GetOffice365MailboxDetails(int exgMailboxId)
        {
            HttpResponseMessage response;
            var apiUserId = ConditionalApiUserId;
            var ownerId = OwnerId;

            // The mailbox is fetched under the caller's OwnerId and converted to
            // Office365UserDetailsDto before any check, so the null test below looks at the
            // converted result, not at the transaction's raw return value.
            var mailboxDetails = _mailboxTransaction.GetOffice365Mailbox(ownerId, exgMailboxId, true).To<Office365UserDetailsDto>();

            // The organization name is filled in only when a mailbox was found and its ApiUserId
            // equals ConditionalApiUserId. For example, with ConditionalApiUserId 7 and a mailbox
            // whose ApiUserId is 9, the mailbox still comes back with 200, but OrganizationName
            // keeps whatever the conversion gave it.
            if (mailboxDetails != null && ConditionalApiUserId == mailboxDetails.ApiUserId)
            {
                // OrganizationId is cast to int here. If it is a nullable value that holds null,
                // the cast throws instead of skipping the lookup.
                var organizationDetails = _organizationTransaction.GetOrganizationDetails((int)mailboxDetails.OrganizationId);
                // A missing organization leaves the mailbox details as they are instead of failing
                // the request.
                if (organizationDetails != null)
                {
                    // The client sees the organization's SystemName under OrganizationName.
                    mailboxDetails.OrganizationName = organizationDetails.SystemName;
                }
            }

            // The organization lookup above runs before this choice, so a 200 answer carries the
            // mailbox after that step. A null mailbox gives 404 with Messages.DoesNotExist
            // formatted with the word Mailbox.
            response = mailboxDetails == null ?
                 Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox"))
                 : Request.CreateResponse(HttpStatusCode.OK, mailboxDetails);

            return response;
        }

        /// <summary>
        /// Get Office365 User mailbox statistics
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/stats")]
        [HttpGet]
        public HttpResponseMessage GetUserStatistics(int mailboxId)
        {
            // This lookup under the caller's OwnerId acts only as a gate. The converted details
            // are checked for null and then set aside.
            var mailboxDetails = _mailboxTransaction.GetOffice365Mailbox(OwnerId, mailboxId, true).To<Office365UserDetailsDto>();

            if (mailboxDetails == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox"));
            }

            // The statistics call takes only mailboxId. The owner-scoped lookup above is therefore
            // what ties this request to the caller's OwnerId; without it, or with the order
            // swapped, any mailbox id would reach the statistics call.
            var stats = _mailboxTransaction.GetOffice365UserMailboxStatistics(mailboxId);
            // The statistics object goes back with 200 exactly as the transaction returns it.
            return Request.CreateResponse(HttpStatusCode.OK, stats);
        }


        #endregion

        #region [Update]

        /// <summary>
        /// Get Office365 User Mailbox general properties
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/general-properties", Name = "GetOffice365MailboxGeneralProperties")]
        [HttpGet]
        public HttpResponseMessage GetOffice365MailboxGeneralProperties(int mailboxId)
        {
            // Here the raw transaction result is checked for null and converted only afterwards,
            // whereas the details endpoint converts first and then checks.
            var mailboxDetails = _mailboxTransaction.GetOffice365Mailbox(OwnerId, mailboxId, true);
            if (mailboxDetails == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox"));
            }

            // The answer uses the same UpdateUserGeneralPropertiesDto type that the PUT on this
            // route accepts. A client can read it, change fields and send the same shape back.
            return Request.CreateResponse(HttpStatusCode.OK, mailboxDetails.To<UpdateUserGeneralPropertiesDto>());
        }

        /// <summary>
        /// Update Office365 User Mailbox
        /// </summary>
        /// <param name="input"></param>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/general-properties")]
        [Audit("Office365Mailbox", "UpdateExgMailboxGeneralProperties", "exgMailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateExgMailboxGeneralProperties(int mailboxId, UpdateUserGeneralPropertiesDto input)
        {
            // The transaction receives OwnerId, mailboxId and the bound body in that order and
            // returns a dictionary of errors. The controller reads only its count and the two keys
            // NotFoundError and ConflictError.
            var validationErrors = _mailboxTransaction.UpdateOffice365UserMailboxGeneralProperties(OwnerId, mailboxId, input);

            // An empty dictionary means success. When the dictionary is non-empty, NotFoundError
            // is tested before ConflictError, so a dictionary holding both keys yields 404, not
            // 409.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    // Only the value stored under NotFoundError becomes the body. Any other keys
                    // in the same dictionary are left out of the response.
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    // A ConflictError entry answers 409, and only that entry is sent as the body.
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    // Any other content goes back whole with 400. For example, a dictionary whose
                    // only key is DisplayName returns that one key and its messages.
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                // A 204 carries no body, so the client learns nothing about the new values here
                // and has to call the GET on the same route to read them.
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Update User Mailbox Password of Office365 user mailbox
        /// </summary>
        /// <param name="input"></param>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/change-password")]
        [Audit("Office365Mailbox", "ChangeUserMailboxPassword", "exgMailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage ChangeUserMailboxPassword(int mailboxId, UserMailboxPasswordDto input)
        {
            // The password DTO goes to the transaction with OwnerId and mailboxId. The response is
            // built only from the returned dictionary, so nothing from the input is echoed back.
            var validationErrors = _mailboxTransaction.ChangeOffice365UserMailboxPassword(OwnerId, mailboxId, input);

            // Traced through the branches: {NotFoundError} gives 404 with that entry,
            // {ConflictError} gives 409, {NotFoundError, ConflictError} gives 404, {Password}
            // gives 400 with the whole dictionary, and an empty dictionary gives 204.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        #endregion

        #region [Search]

        /// <summary>
        /// Get All exchange mailbox 
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns>
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllExgMailboxs([FromUri]ExgMailboxSearchDto searchDto)
        {
            // Query-string values bound into searchDto are passed through
            // To<ExgMailboxSearchDto>(), and that result goes to the transaction together with
            // OwnerId. The returned list is sent with 200 without a null check.
            var serachDtoNew = searchDto.To<ExgMailboxSearchDto>();
            return Request.CreateResponse(HttpStatusCode.OK, _mailboxTransaction.GetAllExgMailboxs(OwnerId, serachDtoNew));
        }
        #endregion

        #region [Archive Mailbox]
        /// <summary>
        /// Add Archive Mailbox of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [Audit("Office365Mailbox", "AddArchiveMailbox", "mailboxId")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage AddArchiveMailbox(int mailboxId, CreateArchiveMailboxDto arcMbxDet)
        {
            // On this POST the transaction receives OwnerId, mailboxId and the archive DTO in that
            // order. The status comes from the returned dictionary under the same key rules as the
            // other write actions.
            var validationErrors = _mailboxTransaction.AddOffice365ArchiveMailbox(OwnerId, mailboxId, arcMbxDet);

            // When the dictionary has entries but neither special key, for example only a key for
            // an archive field, the client gets 400 and every entry.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Gets the archive mailbox settings.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [HttpGet]
        public HttpResponseMessage GetArchiveMailboxSettings(int mailboxId)
        {
            // The controller makes no existence check here. The transaction's result is sent with
            // 200, and the explicit type argument makes the response content use
            // ArchiveMailboxDetsDto as its declared type.
            var validationErrors = _mailboxTransaction.GetOffice365ArchiveMailboxSettings(OwnerId, mailboxId);
            return Request.CreateResponse<ArchiveMailboxDetsDto>(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Update Archive Mailbox Status of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/archive-mailbox/enable-disable")]
        [Audit("Office365Mailbox", "UpdateArchiveMailboxStatus", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateArchiveMailboxStatus(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet)
        {
            // Enabling or disabling the archive goes through its own PUT route, separate from the
            // archive POST. The status DTO is passed after OwnerId and mailboxId, and the
            // dictionary decides among 204, 404, 409 and 400.
            var validationErrors = _mailboxTransaction.UpdateOffice365ArchiveMailboxStatus(OwnerId, mailboxId, arcMbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }
        #endregion

        #region [Email Address]

        /// <summary>
        /// Get User Mailbox Email Addresses of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetUserMailboxEmailAddresses(int mailboxId)
        {
            // This route is shared with the POST, DELETE and PUT below. Web API picks the action
            // by HTTP verb, so all four work on the same email-addresses path. The address list
            // goes back with 200 without a null check.
            var validationErrors = _mailboxTransaction.GetUserMailboxEmailAddresses(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Add User Mailbox Email Addresses of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [Audit("Office365Mailbox", "AddUserMailboxEmailAddresses", "mailboxId")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage AddUserMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet)
        {
            // New addresses come in the POST body. The transaction returns the error dictionary
            // and also sets a bool through its out parameter.
            var validationErrors = _mailboxTransaction.AddOfficeUserMailboxEmailAddresses(OwnerId, mailboxId, mbxDet, out bool precheckFailed);

            // For example, a dictionary with a ConflictError entry and a key for an address field
            // answers 409. The conflict is tested before the catch-all, so the other entry is not
            // sent.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Delete User Mailbox Email Addresses of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [Audit("Office365Mailbox", "DeleteUserMailboxEmailAddresses", "mailboxId")]
        [ValidateModel]
        public HttpResponseMessage DeleteUserMailboxEmailAddresses(int mailboxId, [FromUri]DeleteUserMailboxEmailAddressDto mbxDet)
        {
            // The other DELETE actions in this controller read their list from the body. This one
            // binds its DTO from the query string through [FromUri], so the addresses to delete
            // must be sent as query parameters.
            var validationErrors = _mailboxTransaction.DeleteOfficeUserMailboxEmailAddresses(OwnerId, mailboxId, mbxDet,out bool precheckFailed);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Set Primary Email Address  of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [Audit("Office365Mailbox", "SetPrimaryEmailAddresses", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage SetPrimaryEmailAddresses(int mailboxId, SetPrimaryEmailAddressDto mbxDet)
        {
            // This PUT on the shared email-addresses route passes OwnerId, mailboxId and the DTO
            // in that order. A NotFoundError entry in the result gives 404 carrying that entry
            // alone.
            var validationErrors = _mailboxTransaction.SetPrimaryEmailAddresses(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        #endregion

        #region [Send On Behalf Of]

        /// <summary>
        /// Get User SendOnBehalf Users of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [HttpGet]
        public HttpResponseMessage GetUserSendOnBehalfUsers(int mailboxId)
        {
            // The send-on-behalf users are returned with 200 as the transaction gives them. The
            // controller does not look up the mailbox first here.
            var validationErrors = _mailboxTransaction.GetUserSendOnBehalfUsers(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Add User Send On Behalf Users of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [Audit("Office365Mailbox", "AddUserSendOnBehalfUsers", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserSendOnBehalfUsers(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // The argument order here is OwnerId, DTO, mailboxId. The Remove calls use the same
            // order, while the other Add calls put mailboxId second.
            var validationErrors = _mailboxTransaction.AddUserSendOnBehalfUsers(OwnerId, mbxDet, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Remove User Send On Behalf Users of Office365 user
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [Audit("Office365Mailbox", "RemoveUserSendOnBehalfUsers", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserSendOnBehalfUsers(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // With [FromBody] on a DELETE, the recipients to remove travel in the request body.
            // Clients must send a body with the DELETE verb for the list to bind.
            var validationErrors = _mailboxTransaction.RemoveUserSendOnBehalfUsers(OwnerId, mbxDet, mailboxId);

            // A dictionary with both NotFoundError and ConflictError still answers 404, because
            // the NotFoundError test comes first.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        #endregion
        /// <summary>
        /// Get Office365 user advanced properties information.
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/advanced-properties", Name = "GetOffice365UserMailboxAdvancedProperties")]
        [HttpGet]
        public HttpResponseMessage GetOffice365UserMailboxAdvancedProperties(int mailboxId)
        {
            // The mailbox is converted twice: first to Office365UserDetailsDto for the null check,
            // then to UserMailboxAdvancedPropertiesDto for the answer. The returned values
            // therefore come from what the first conversion produced.
            var mailboxDetails = _mailboxTransaction.GetOffice365Mailbox(OwnerId, mailboxId, true).To<Office365UserDetailsDto>();

            if (mailboxDetails == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox"));
            }

            return Request.CreateResponse(HttpStatusCode.OK, mailboxDetails.To<UserMailboxAdvancedPropertiesDto>());
        }

        /// <summary>
        /// Update Office365 user advanced properties information based on Id.
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/advanced-properties")]
        [Audit("Office365Mailbox", "UpdateUserMailboxAdvancedProperties", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateUserMailboxAdvancedProperties(int mailboxId, UserMailboxAdvancedPropertiesDto input)
        {
            // The PUT body has the type the GET above returns, so a client can read, edit and
            // resend one object. The returned dictionary is mapped to 204, 404, 409 or 400.
            var validationErrors = _mailboxTransaction.UpdateOffice365UserMailboxAdvancedProperties(OwnerId, mailboxId, input);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        #region [Delivery Management] 

        /// <summary>
        /// Gets the user accepted senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [HttpGet]
        public HttpResponseMessage GetUserAcceptedSenders(int mailboxId)
        {
            // Accepted senders are returned with 200 exactly as the transaction gives them, with
            // no prior lookup in this controller.
            var validationErrors = _mailboxTransaction.GetUserAcceptedSenders(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Adds the user accepted senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [Audit("Office365Mailbox", "AddUserAcceptedSenders", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserAcceptedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // This Add call passes mailboxId before the DTO, while the matching Remove below
            // passes the DTO first.
            var validationErrors = _mailboxTransaction.AddOfficeUserAcceptedSenders(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Removes the user accepted senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [Audit("Office365Mailbox", "RemoveUserAcceptedSenders", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserAcceptedSenders(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The senders to remove arrive in the DELETE body. As elsewhere, a result holding
            // ConflictError and an unrelated key answers 409, and the unrelated key is dropped
            // from the body.
            var validationErrors = _mailboxTransaction.RemoveOfficeUserAcceptedSenders(OwnerId, mbxDet, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Gets the user rejected senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetUserRejectedSenders(int mailboxId)
        {
            // Rejected senders come back with 200 and no null check, mirroring the
            // accepted-senders GET.
            var validationErrors = _mailboxTransaction.GetUserRejectedSenders(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Adds the user rejected senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [Audit("Office365Mailbox", "AddUserRejectedSenders", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserRejectedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // The argument order here is OwnerId, mailboxId, DTO. An empty dictionary answers 204
            // with no body.
            var validationErrors = _mailboxTransaction.AddOfficeUserRejectedSenders(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Removes the user rejected senders.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [Audit("Office365Mailbox", "RemoveUserRejectedSenders", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserRejectedSenders(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The Remove call passes the DTO before mailboxId. A dictionary keyed only by
            // something other than NotFoundError or ConflictError gives 400 carrying all of its
            // entries.
            var validationErrors = _mailboxTransaction.RemoveOfficeUserRejectedSenders(OwnerId, mbxDet, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }
        #endregion

        #region [Mailbox Permissions]

        #region [Full Access Permission]

        /// <summary>
        /// Gets the user full access permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [HttpGet]
        public HttpResponseMessage GetUserFullAccessPermission(int mailboxId)
        {
            // Full-access holders are returned with 200 as given, with no existence check in the
            // controller.
            var validationErrors = _mailboxTransaction.GetUserFullAccessPermission(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Adds the user full access permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [Audit("Office365Mailbox", "AddUserFullAccessPermission", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserFullAccessPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Adding full access uses the PUT verb on the same route that the GET and DELETE
            // share. The result dictionary decides the status.
            var validationErrors = _mailboxTransaction.AddOfficeUserFullAccessPermission(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Removes the user full access permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        [Audit("Office365Mailbox", "RemoveUserFullAccessPermission", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserFullAccessPermission(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The body list names the recipients whose full access is removed. A NotFoundError
            // entry gives 404 with only that entry's value as the body.
            var validationErrors = _mailboxTransaction.RemoveOfficeUserFullAccessPermission(OwnerId, mbxDet, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }


        #endregion

        #region [Send AS Permission]

        /// <summary>
        /// Adds the user send as permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [Audit("Office365Mailbox", "AddUserSendAsPermission", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserSendAsPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Send-as is added by PUT with mailboxId before the DTO. For example, an empty result
            // answers 204 and a {ConflictError} result answers 409.
            var validationErrors = _mailboxTransaction.AddOfficeUserSendAsPermission(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Removes the user send as permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [Audit("Office365Mailbox", "RemoveUserSendAsPermission", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserSendAsPermission(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The Remove call orders its arguments as OwnerId, DTO, mailboxId, and the list is
            // read from the DELETE body.
            var validationErrors = _mailboxTransaction.RemoveOfficeUserSendAsPermission(OwnerId, mbxDet, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Gets the user send as permission.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        [HttpGet]
        public HttpResponseMessage GetUserSendAsPermission(int mailboxId)
        {
            // This GET is declared after the PUT and DELETE for the same route. Verb matching, not
            // order in the file, decides which action runs.
            var validationErrors = _mailboxTransaction.GetUserSendAsPermission(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }
        #endregion
        #endregion

        #region [Forwarding Address]

        /// <summary>
        /// Gets the mailbox forwarding information.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        [HttpGet]
        public HttpResponseMessage GetUserForwardingAddress(int mailboxId)
        {
            // Forwarding settings are sent with 200 as the transaction returns them, with no
            // lookup of the mailbox beforehand.
            var validationErrors = _mailboxTransaction.GetUserForwardingAddress(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, validationErrors);
        }

        /// <summary>
        /// Updates the forwarding information.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxDet">The MBX det.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        [Audit("Office365Mailbox", "UpdateUserForwardingAddress", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateUserForwardingAddress(int mailboxId, ExchangeMailboxForwardingDto mbxDet)
        {
            // The forwarding DTO from the PUT body is passed after OwnerId and mailboxId. A
            // {NotFoundError, ConflictError} result answers 404, since that key is tested first.
            var validationErrors = _mailboxTransaction.UpdateOfficeUserForwardingAddress(OwnerId, mailboxId, mbxDet);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }  
        #endregion

        #region [Memberships]

        /// <summary>
        /// Get All lists of user mailbox
        /// </summary> 
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/memberships")]
        [HttpGet]
        public HttpResponseMessage GetAllListsOfUserMailbox(int mailboxId)
        {
            // The mailbox is fetched under the caller's OwnerId only to choose between 404 and
            // continuing, because GetListOfUserMailbox below takes just the mailboxId.
            var mailboxDetails = _mailboxTransaction.GetOffice365Mailbox(OwnerId, mailboxId, true);

            if (mailboxDetails == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox"));
            }

            // The memberships list is built only after the owner-scoped lookup above returned a
            // mailbox.
            return Request.CreateResponse(HttpStatusCode.OK, _mailboxTransaction.GetListOfUserMailbox(mailboxId));
        }

        /// <summary>
        /// Add user mailbox to list
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/memberships")]
        [Audit("Office365Mailbox", "AddUserMailboxToList", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddUserMailboxToList(int mailboxId, ExchangeRecipientListDto input)
        {
            // Lists to join come in the PUT body, and the transaction receives OwnerId, mailboxId,
            // input in that order.
            var validationErrors = _mailboxTransaction.AddUserMailboxToList(OwnerId, mailboxId, input);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Remove user mailbox from list
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/memberships")]
        [Audit("Office365Mailbox", "RemoveUserMailboxFromList", "mailboxId")]
        [ValidateModel]
        [HttpDelete]
        public HttpResponseMessage RemoveUserMailboxFromList(int mailboxId, [FromBody]ExchangeRecipientListDto input)
        {
            // Lists to leave come in the DELETE body, and the argument order switches to OwnerId,
            // input, mailboxId.
            var validationErrors = _mailboxTransaction.RemoveUserMailboxFromList(OwnerId, input, mailboxId);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }
        #endregion

        #region [Litigation Hold]
        /// <summary>
        /// Gets the Mailbox Litigation Hold settings.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/litigation-hold")]
        [HttpGet]
        public HttpResponseMessage GetMailboxLitigationHoldSettings(int mailboxId)
        {
            // Litigation hold settings go back with 200 as the transaction returns them, without a
            // null check.
            var mbxLitigationHoldSettingsDto = _mailboxTransaction.GetMailboxLitigationHoldSettings(OwnerId, mailboxId);
            return Request.CreateResponse(HttpStatusCode.OK, mbxLitigationHoldSettingsDto);
        }

        /// <summary>
        /// Updates the Mailbox Litigation Hold settings.
        /// </summary>
        /// <param name="mailboxId">The mailbox identifier.</param>
        /// <param name="mbxLitigationHoldSettingsDto">The MBX litigation hold settings dto.</param>
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/litigation-hold")]
        [Audit("Office365Mailbox", "UpdateMailboxLitigationHoldSettings", "mailboxId")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateMailboxLitigationHoldSettings(int mailboxId, LitigationHoldSettingsDto mbxLitigationHoldSettingsDto)
        {
            // The settings DTO is passed after OwnerId and mailboxId. An empty result gives 204,
            // and any other key set is mapped by the same NotFoundError-then-ConflictError order.
            var validationErrors = _mailboxTransaction.UpdateMailboxLitigationHoldSettings(OwnerId, mailboxId, mbxLitigationHoldSettingsDto);

            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }
        #endregion

        #region [ActiveSync]

        /// <summary>
        /// Update User Mailbox ASync of Office365 user
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{exgMailboxId}/async-policies")]
        [Audit("Office365Mailbox", "UpdateExgMailboxASyncPolicy", "exgMailboxId", "input.ActiveSyncMailboxPolicy")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage UpdateExgMailboxASyncPolicy(int exgMailboxId, UpdateMailboxASyncDto input)
        {
            // The {exgMailboxId} route here has no int or min(1) constraint, unlike the other
            // routes in this controller, so values such as 0 or -5 match the route and reach the
            // transaction.
            var validationErrors = _mailboxTransaction.UpdateOffice365UserMailboxASync(OwnerId, exgMailboxId, input);

            // For example, a result with only a key for the policy field gives 400, and the whole
            // dictionary is returned.
            if (validationErrors.Count > 0)
            {
                Response = Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, Modules.Mailbox));
                if (validationErrors.ContainsKey("NotFoundError"))
                {
                    var notFoundErrorMessages = validationErrors.GetValueOrDefault("NotFoundError");
                    Response = Request.CreateResponse(HttpStatusCode.NotFound, notFoundErrorMessages);
                }
                else if (validationErrors.ContainsKey("ConflictError"))
                {
                    var conflictErrorMessages = validationErrors.GetValueOrDefault("ConflictError");
                    Response = Request.CreateResponse(HttpStatusCode.Conflict, conflictErrorMessages);
                }
                else
                {
                    Response = Request.CreateResponse(HttpStatusCode.BadRequest, validationErrors);
                }
            }
            else
            {
                Response = Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return Response;
        }

        /// <summary>
        /// Get Office365 user mailbox Policies
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        [Route("{exgMailboxId}/async-policies", Name = "GetOffice365MailboxASyncPolicy")]
        [HttpGet]
        public HttpResponseMessage GetOffice365MailboxASyncPolicy(int exgMailboxId)
        {
            // The result is cast with as, so null or a value of any other type becomes null and
            // the action answers 404. Only an Office365UserDetailsDto goes on to the conversion.
            var mailboxDetails = _mailboxTransaction.GetOffice365UserMailboxASync(OwnerId, exgMailboxId) as Office365UserDetailsDto;

            if (mailboxDetails == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, string.Format(Messages.DoesNotExist, "Mailbox "));
            }

            // Only the fields that MailboxASyncDto holds are returned, not the full mailbox
            // details.
            return Request.CreateResponse(HttpStatusCode.OK, mailboxDetails.To<MailboxASyncDto>());
        }
        #endregion
    }
}
