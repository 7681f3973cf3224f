/*
 * Paging query for tickets, filtered by user id and by text values for ticket number, subject,
 * status, category and flag. Status and category are held as strings, not ids.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Tickets
{
    public class TicketSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public string TicketNumber { get; set; }

        public string Subject { get; set; }

        public string TicketStatus { get; set; }

        public string Category { get; set; }

        public string Flag { get; set; }

        public TicketSearchModel()
        { }
    }
}
