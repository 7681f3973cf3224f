/*
 * Adds open, closed, pending and total ticket counts to the shared page template.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class TroubleTicketsStatsModel : TemplateModel
    {
        public int OpenTickets { get; set; }

        public int ClosedTickets { get; set; }

        public int PendingTickets { get; set; }

        /// <summary>
        /// Set on its own; nothing here checks it against the other counts.
        /// </summary>
        public int TotalTickets { get; set; }
    }
}
