namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Groups a resource mailbox's details and statistics for its dashboard view, keyed by
    /// MailboxId.
    /// </summary>
    public class ExchangeResourceMailboxDashboardModel : Shared.TemplateModel
    {
        public int MailboxId { get; set; }

        public ExchangeResourceMailboxModel MailboxDetails { get; set; }

        public ExchangeMailboxStatsModel MailboxStats { get; set; }
    }
}
