using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// An Office 365 user's Exchange Online mailbox as the office365/mailboxes routes show it: the mailbox's
    /// fields (ExgMailboxDto; MailboxId is the user's id) with the user's principal name.
    /// </summary>
    public class Office365UserDetailsDto : ExgMailboxDto
    {
        public string UserPrincipalName { get; set; }
    }

    /// <summary>
    /// A mailbox's archive settings, with the mailbox they are of.
    /// </summary>
    public class ArchiveMailboxDetsDto : BRARENEX.Workflow.Apis.Models.ExchangeServer.ExchangeArchiveMailboxListDto
    {
        public int MailboxId { get; set; }
    }

    /// <summary>
    /// A mailbox's ActiveSync: on or off, and the policy it follows.
    /// </summary>
    public class MailboxASyncDto : StatusDto
    {
        public int MailboxId { get; set; }
        public bool ActiveSync { get; set; }
        public string ActiveSyncPolicy { get; set; }
    }
}
