#pragma warning disable 1591

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Using Directives

    using System.Net.Http;
    using System.Web.Http;
    using Attributes.Filters;
    using Models.Ticket;
    using Transactions.Interfaces;

    #endregion Using Directives

    /// <summary>
    /// Every action below is checked by ValidateRights at class level. The category actions use
    /// "~/" routes, which drop the "tickets" prefix.
    /// </summary>
    [RoutePrefix("tickets")]
    [ValidateRights]
    public class TicketsController : BaseController
    {
        #region [ Declarations ] 

        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ITicketTransaction _ticketTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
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

        /// <summary>
        /// This literal segment cannot clash with the numeric ticketId routes, because those only
        /// match integers.
        /// </summary>
        [HttpGet]
        [Route("summary")]
        [ValidateModel]
        public HttpResponseMessage GetAllStats()
        {
            return null;
        }
        #endregion

        #region [ Ticket CRUD ]

        /// <summary>
        /// Search criteria are bound from the query string, not the body, so a GET request can
        /// carry them.
        /// </summary>
        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage GetAllTickets([FromUri] TicketSearchDto input)
        {
            return null;
        }

        /// <summary>
        /// The constraint int:min(1) means a zero, negative or non-numeric id never matches this
        /// route and never reaches the action.
        /// </summary>
        [Route("{ticketId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetTicketDetail(int ticketId)
        {
            return null;
        }

        [Route("{ticketId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteTicket(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// The audit entry is keyed by the ticket number taken from the posted body.
        /// </summary>
        [Audit("Tickets", "AddTicket", "", "input.TicketNumber")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddTicket(TicketDto input)
        {
            return null;
        }

        /// <summary>
        /// Unlike AddTicket, this action has no ValidateModel, so an invalid body is not rejected
        /// by that filter.
        /// </summary>
        [Audit("Tickets", "UpdateTicket", "", "input.TicketNumber")]
        [HttpPut]
        [Route("{ticketId:int:min(1)}")]
        public HttpResponseMessage UpdateTicket(TicketDto input)
        {
            return null;
        }

        /// <summary>
        /// Shares its path with GetTicketReply; the HTTP verb alone decides which of the two runs.
        /// </summary>
        [HttpPost]
        [Audit("Tickets", "ReplyTicket", "", "input.TicketResponseId")]
        [Route("{ticketId:int:min(1)}/replies")]
        [ValidateModel]
        public HttpResponseMessage ReplyTicket(int ticketId, TicketResponseDto input)
        {
            return null;
        }

        [Route("{ticketId:int:min(1)}/replies")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetTicketReply(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// The leading "~/" bypasses the "tickets" prefix, so the full path starts at panel-conf.
        /// </summary>
        [Audit("Tickets", "AddCategory", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPost]
        [Route("~/panel-conf/tickets/categories")]
        public HttpResponseMessage AddCategory(CategoryDto input)
        {
            return null;
        }

        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteCategory(int categoryId)
        {
            return null;
        }

        [Route("~/panel-conf/tickets/categories")]
        [HttpGet]
        public HttpResponseMessage GetAllCategory()
        {
            return null;
        }

        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetCategoryDetail(int categoryId)
        {
            return null;
        }

        /// <summary>
        /// The categoryId in the route is not a parameter of this action.
        /// </summary>
        [ValidateModel]
        [Route("~/panel-conf/tickets/categories/{categoryId:int:min(1)}")]
        [HttpPut]
        [Audit("Tickets", "AddCategory", "", "input.DisplayName")]
        public HttpResponseMessage UpdateCategory(CategoryDto input)
        {
            return null;
        }

        /// <summary>
        /// Route parameter names bind case-insensitively, so TicketId here matches ticketId in the
        /// sibling actions.
        /// </summary>
        [Route("{TicketId:int:min(1)}/attachments")]
        [ValidateModel]
        [HttpPost]
        [Audit("Tickets", "AddTicketAttachment", "", "input.TicketId")]
        public HttpResponseMessage AddTicketAttachment(AttachmentsDto input)
        {
            return null;
        }

        [HttpGet]
        [Route("{TicketId:int:min(1)}/attachments")]
        public HttpResponseMessage GetAllAttachments(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// Both ids must be at least 1, or the route does not match.
        /// </summary>
        [Route("{TicketId:int:min(1)}/attachments/{AttachmentId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAttachmentDetail(int ticketId, int attachmentId)
        {
            return null;
        }
        #endregion
    }
}
