using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;
using BRARENEX.Common.FileTransfer;
using BRARENEX.Web.Models.Tickets;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every ticket, category and attachment call here returns null, whatever the ids or models
    /// passed. No id is checked, so zero, negative or duplicate ids give the same result. Callers
    /// must check for null before using a model or StatusModel.
    /// </summary>
    public class TicketsServiceClient : ServiceClientBase
    {
        public TroubleTicketsStatsModel GetAllStats()
        {
            return null;
        }

        public TicketsModel GetAllTickets(TicketSearchModel input)
        {
            return null;
        }

        public TicketModel GetTicketDetail(int ticketId)
        {
            return null;
        }

        public StatusModel DeleteTicket(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// panelUrl is optional on add and reply but never read here. Passing it or leaving it out
        /// gives the same result.
        /// </summary>
        public TicketModel AddTicket(TicketModel input, string panelUrl = "")
        {
            return null;
        }

        public TicketModel UpdateTicket(TicketModel input)
        {
            return null;
        }

        public TicketResponseModel ReplyTicket(TicketResponseModel input, string panelUrl = "")
        {
            return null;
        }

        public TicketResponsesModel GetTicketReply(int ticketId)
        {
            return null;
        }

        public CategoryModel AddCategory(CategoryModel input)
        {
            return null;
        }
        public StatusModel DeleteCategory(int categoryId)
        {
            return null;
        }
        public CategoriesModel GetAllCategory()
        {
            return null;
        }

        public CategoryModel GetCategoryDetail(int categoryId)
        {
            return null;
        }
        public CategoryModel UpdateCategory(CategoryModel input)
        {
            return null;
        }

        /// <summary>
        /// Both attachment calls return null, so a caller cannot tell "no attachments" apart from
        /// any other outcome.
        /// </summary>
        public AttachmentsModel AddTicketAtachment(AttachmentsModel input)
        {
            return null;
        }

        public AttachmentsModel GetTicketAtachments(int ticketId)
        {
            return null;
        }

        /// <summary>
        /// This lookup needs both the ticket id and the attachment id. A matching attachment id
        /// alone does not identify the data.
        /// </summary>
        public AttachmentModel GetAttachmentData(int ticketId, int attachmentId)
        {
            return null;
        }
    }

}
