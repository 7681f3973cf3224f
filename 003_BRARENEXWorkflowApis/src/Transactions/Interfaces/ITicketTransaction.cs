/*
 * Declares support-ticket operations on tickets, their replies, categories, attachments and
 * statistics. Tickets and categories have add, update, delete and get calls. Replies and
 * attachments are reached through a ticket's id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Ticket;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ITicketTransaction
    {
        TicketsDto GetAllTickets(TicketSearchDto input);

        TicketDto GetTicketDetail(int ticketId);

        StatusDto DeleteTicket(int ticketId, int userId);

        TicketDto AddTicket(TicketDto input);

        TicketDto UpdateTicket(TicketDto input);

        TicketResponseDto ReplyTicket(TicketResponseDto input);

        TicketResponsesDto GetTicketReply(int ticketId);

        CategoryDto AddCategory(CategoryDto input);

        CategoryDto UpdateCategory(CategoryDto input);

        StatusDto DeleteCategory(int categoryId, int userId);

        CategoriesDto GetAllCategory();

        CategoryDto GetCategoryDetail(int categoryId);

        /// <summary>
        /// Attachments go in as a batch and come back as one batch, while one attachment's data is
        /// fetched by its own id.
        /// </summary>
        AttachmentsDto AddTicketAttachment(AttachmentsDto input);

        AttachmentsDto GetAllAttachments(int ticketId);

        AttachmentDto GetAttachmentData(int attachmentId);

        TroubleTicketsStatsDto ListStats(StatsSearchDto statsSearchDto);
    }
}
