/*
 * Web API endpoints for support tickets, their replies and attachments, and ticket categories,
 * each handing its work to the ticket transaction layer and wrapping the result in an HTTP
 * response. Ticket-scoped actions first load the ticket by id and pass it through CanSee,
 * answering 403 through Refused when that fails. Before delegating, actions overwrite
 * caller-related fields on the incoming DTO with the authenticated ApiUserId or ApiUserName.
 * Adding a ticket and replying to one may then mail the other party through SendTicketEmail.
 * Category endpoints sit under the panel-conf route and go straight to the transaction layer.
 */
#pragma warning disable 1591

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using BRARENEX.Common.Logging;
    using Environment;
    using Models.Shared;
    using Transactions.Helper.Emails;
    using Attributes.Filters;
    using Models.Ticket;
    using Transactions.Interfaces;

    #endregion Using Directives

    [RoutePrefix("tickets")]
    [ValidateRights]
    public class TicketsController : BaseController
    {
        #region [ Declarations ] 

        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Used by every action, including the ticket lookup that feeds each visibility check.
        /// </summary>
        private readonly ITicketTransaction _ticketTransaction;
        /// <summary>
        /// Used only by SendTicketEmail.
        /// </summary>
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        /// <summary>
        /// Used only by AddTicket, to find the opener's owner.
        /// </summary>
        private readonly IUserTransaction _userTransaction;

        #endregion [ Declrations ]

        #region [ Constructor ]

        
        public TicketsController(IUserPermissionsTransaction userPermTransaction, ITicketTransaction ticketsTransaction, IEmailHelperTransaction emailHelperTransaction, IUserTransaction userTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _ticketTransaction = ticketsTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _userTransaction = userTransaction;
        }
        #endregion [ Constructor ]

        #region [ Summary APIs ]

        [HttpGet]
        [Route("summary")]
        [ValidateModel]
        public HttpResponseMessage GetAllStats()
        {
            // The host sends OwnerId 0 and every other caller sends its own id; ListStats decides
            // what 0 selects.
            var stats = _ticketTransaction.ListStats(new StatsSearchDto { OwnerId = IsHost ? 0 : ApiUserId });
            return Request.CreateResponse(HttpStatusCode.OK, stats);
        }
        #endregion

        #region [ Ticket CRUD ]

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage GetAllTickets([FromUri] TicketSearchDto input)
        {
            // the caller's own tickets, or with the flag ClientTickets those opened to it
            input = input ?? new TicketSearchDto();
            // Overwrites any UserId in the query string, so the listing is always built for the
            // caller.
            input.UserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetAllTickets(input));
        }

        [Route("{ticketId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetTicketDetail(int ticketId)
        {
            var ticket = _ticketTransaction.GetTicketDetail(ticketId);
            // A ticket that does not exist comes back null, fails CanSee and gets the same 403 as
            // a ticket the caller may not see.
            return CanSee(ticket) ? Request.CreateResponse(HttpStatusCode.OK, ticket) : Refused();
        }

        [Route("{ticketId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteTicket(int ticketId)
        {
            if (!CanSee(_ticketTransaction.GetTicketDetail(ticketId)))
            {
                return Refused();
            }
            // The caller's id goes with the delete so the transaction layer knows who removed the
            // ticket.
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.DeleteTicket(ticketId, ApiUserId));
        }

        [Audit("Tickets", "AddTicket", "", "input.TicketNumber")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddTicket(TicketDto input)
        {
            // the caller opens the ticket, to its owner (the host's own tickets to itself)
            var opener = _userTransaction.GetUserDetails(ApiUserId);
            // Replaces any sender given in the body.
            input.FromUserId = ApiUserId;
            // An opener whose OwnerId is 5 opens the ticket to user 5; an opener with OwnerId 0,
            // or one that cannot be found, opens it to itself.
            input.ToUserId = opener == null || opener.OwnerId == 0 ? ApiUserId : opener.OwnerId;
            var ticket = _ticketTransaction.AddTicket(input);
            // Mail needs both a stored ticket and the request's SendEmail flag, and goes to the
            // returned ticket's ToUserId.
            if (ticket != null && input.SendEmail)
            {
                SendTicketEmail(ticket, ticket.ToUserId);
            }
            return Request.CreateResponse(HttpStatusCode.OK, ticket);
        }

        [Audit("Tickets", "UpdateTicket", "", "input.TicketNumber")]
        [HttpPut]
        [Route("{ticketId:int:min(1)}")]
        public HttpResponseMessage UpdateTicket(TicketDto input)
        {
            // The body's TicketId is the only id this action binds, so visibility is checked on
            // that ticket.
            if (!CanSee(_ticketTransaction.GetTicketDetail(input.TicketId)))
            {
                return Refused();
            }
            input.ModifiedBy = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.UpdateTicket(input));
        }

        [HttpPost]
        [Audit("Tickets", "ReplyTicket", "", "input.TicketResponseId")]
        [Route("{ticketId:int:min(1)}/replies")]
        [ValidateModel]
        public HttpResponseMessage ReplyTicket(int ticketId, TicketResponseDto input)
        {
            var ticket = _ticketTransaction.GetTicketDetail(ticketId);
            if (!CanSee(ticket))
            {
                return Refused();
            }
            // The route id and the caller's id and name replace any values in the body, so the
            // reply is always filed under this ticket and this caller.
            input.TicketId = ticketId;
            input.ResponderId = ApiUserId;
            input.ResponderName = ApiUserName;
            var reply = _ticketTransaction.ReplyTicket(input);
            // The stored ticket's SendEmail flag decides, not the reply. For a ticket from user 7
            // to user 3, a reply by 7 mails 3, and a reply by 3 (or by the host) mails 7.
            if (reply != null && ticket.SendEmail)
            {
                SendTicketEmail(ticket, ticket.FromUserId == ApiUserId ? ticket.ToUserId : ticket.FromUserId);
            }
            return Request.CreateResponse(HttpStatusCode.OK, reply);
        }

        [Route("{ticketId:int:min(1)}/replies")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetTicketReply(int ticketId)
        {
            if (!CanSee(_ticketTransaction.GetTicketDetail(ticketId)))
            {
                return Refused();
            }
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetTicketReply(ticketId));
        }

        [Audit("Tickets", "AddCategory", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPost]
        [Route("~/panel-conf/tickets/categories")]
        public HttpResponseMessage AddCategory(CategoryDto input)
        {
            // Records the caller as the category's creator.
            input.AddedBy = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.AddCategory(input));
        }

        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteCategory(int categoryId)
        {
            // Passes the caller's id along with the category to delete.
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.DeleteCategory(categoryId, ApiUserId));
        }

        [Route("~/panel-conf/tickets/categories")]
        [HttpGet]
        public HttpResponseMessage GetAllCategory()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetAllCategory());
        }

        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetCategoryDetail(int categoryId)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetCategoryDetail(categoryId));
        }

        [ValidateModel]
        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpPut]
        [Audit("Tickets", "AddCategory", "", "input.DisplayName")]
        public HttpResponseMessage UpdateCategory(CategoryDto input)
        {
            // Hands the body to the transaction layer unchanged, without stamping the caller.
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.UpdateCategory(input));
        }

        [Route("{TicketId:int:min(1)}/attachments")]
        [ValidateModel]
        [HttpPost]
        [Audit("Tickets", "AddTicketAttachment", "", "input.TicketId")]
        public HttpResponseMessage AddTicketAttachment(AttachmentsDto input)
        {
            // Visibility is checked on the ticket named in the body's TicketId.
            if (!CanSee(_ticketTransaction.GetTicketDetail(input.TicketId)))
            {
                return Refused();
            }
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.AddTicketAttachment(input));
        }

        [HttpGet]
        [Route("{TicketId:int:min(1)}/attachments")]
        public HttpResponseMessage GetAllAttachments(int ticketId)
        {
            if (!CanSee(_ticketTransaction.GetTicketDetail(ticketId)))
            {
                return Refused();
            }
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetAllAttachments(ticketId));
        }

        [Route("{TicketId:int:min(1)}/attachments/{AttachmentId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAttachmentDetail(int ticketId, int attachmentId)
        {
            // All() is true when no attachment of the ticket has this id, and also when the ticket
            // has none. Asking for attachment 9 on a ticket holding 4 and 5 is refused, so an
            // attachment is reachable only through its own ticket.
            if (!CanSee(_ticketTransaction.GetTicketDetail(ticketId))
                || _ticketTransaction.GetAllAttachments(ticketId).Attachments.All(a => a.AttachmentId != attachmentId))
            {
                return Refused();
            }
            // Loaded by attachment id alone, once its membership in the visible ticket has been
            // confirmed.
            return Request.CreateResponse(HttpStatusCode.OK, _ticketTransaction.GetAttachmentData(attachmentId));
        }
        #endregion
        #region [ Private methods ]

        /// <summary>
        /// A ticket is seen by who opened it, by whom it was opened to, and by the host.
        /// </summary>
        private bool CanSee(TicketDto ticket)
        {
            // Null means the ticket was not found. For a ticket from user 7 to user 3, users 7 and
            // 3 and the host get true.
            return ticket != null && (IsHost || ticket.FromUserId == ApiUserId || ticket.ToUserId == ApiUserId);
        }

        private HttpResponseMessage Refused()
        {
            // Every refusal answers 403 Forbidden with the same error code in the body.
            return Request.CreateResponse(HttpStatusCode.Forbidden, RestStatusCodes.Error.PermissioneDeny);
        }

        /// <summary>
        /// Mails the ticket (the TroubleTicket template) to the user; a mail that cannot be sent
        /// leaves the ticket as it is.
        /// </summary>
        private void SendTicketEmail(TicketDto ticket, int userId)
        {
            try
            {
                // The template is chosen by the string "TroubleTicket". LoginName carries the
                // caller's name, not the recipient's. The issue date is formatted as
                // year-month-day hours:minutes.
                _emailHelperTransaction.SendEmail(nameof(TroubleTicket), userId, new TroubleTicket
                {
                    Subject = ticket.Subject,
                    TicketNumber = ticket.TicketNumber,
                    LoginName = ApiUserName,
                    IssueDate = ticket.IssueDate.ToString("yyyy-MM-dd HH:mm"),
                    Priority = ticket.Priority,
                    Category = ticket.Category,
                    Status = ticket.TicketStatus,
                    Details = ticket.Details
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the action still answers 200 with
                // the ticket or reply already stored.
                LogHelper.LogError(ex);
            }
        }

        #endregion
    }
}
