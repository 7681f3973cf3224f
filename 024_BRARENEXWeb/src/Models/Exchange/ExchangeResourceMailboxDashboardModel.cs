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

        /// <summary>
        /// The mailbox's display name, the title of its dashboard.
        /// </summary>
        public string MailboxName => MailboxDetails?.DisplayName;

        /// <summary>
        /// The Exchange organization the mailbox belongs to.
        /// </summary>
        public int ExchangeOrganizationId => MailboxDetails?.OrganizationId ?? 0;

        /// <summary>
        /// Whether the mailbox has an archive mailbox (which must be removed before the mailbox).
        /// </summary>
        public bool? ArchiveMailboxEnabled => MailboxDetails == null ? (bool?)null : MailboxDetails.ArchiveMailboxId > 0;

        /// <summary>
        /// The mailbox's extension attributes shown on its dashboard, as far as the back end carries them.
        /// </summary>
        public string CustomAttribute1 { get; set; }
        public string CustomAttribute2 { get; set; }
        public string CustomAttribute3 { get; set; }
        public string CustomAttribute4 { get; set; }
        public string CustomAttribute5 { get; set; }
        public string CustomAttribute6 { get; set; }
        public string CustomAttribute7 { get; set; }
        public string CustomAttribute8 { get; set; }
        public string CustomAttribute9 { get; set; }
        public string CustomAttribute10 { get; set; }
        public string CustomAttribute11 { get; set; }
        public string CustomAttribute12 { get; set; }
        public string CustomAttribute13 { get; set; }
        public string CustomAttribute14 { get; set; }
        public string CustomAttribute15 { get; set; }
    }
}
