namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's trouble tickets (TicketsController, prefix "tickets"; its ticket
    /// categories lie under "panel-conf/tickets/categories"). A {placeholder} is filled by the
    /// client's parameter of that name.
    /// </summary>
    public static class TicketsController
    {
        public const string GetAllStats = "tickets/summary";
        public const string GetAllTickets = "tickets";
        public const string GetTicketDetail = "tickets/{ticketId}";
        public const string DeleteTicket = "tickets/{ticketId}";
        public const string AddTicket = "tickets";
        public const string UpdateTicket = "tickets/{ticketId}";
        public const string ReplyTicket = "tickets/{ticketId}/replies";
        public const string GetTicketReply = "tickets/{ticketId}/replies";
        public const string AddCategory = "panel-conf/tickets/categories";
        public const string DeleteCategory = "panel-conf/tickets/categories/{categoryId}";
        public const string GetAllCategory = "panel-conf/tickets/categories";
        public const string GetCategoryDetail = "panel-conf/tickets/categories/{categoryId}";
        public const string UpdateCategory = "panel-conf/tickets/categories/{categoryId}";
        public const string AddTicketAttachment = "tickets/{ticketId}/attachments";
        public const string GetAllAttachments = "tickets/{ticketId}/attachments";
        public const string GetAttachmentDetail = "tickets/{ticketId}/attachments/{attachmentId}";
    }
}
