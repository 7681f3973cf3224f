using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The journal rule of an Exchange organization and the mailbox its journal reports go to (one
    /// an organization).
    /// </summary>
    public class ExchangeJournalRule : BusinessBaseObject
    {
        public int JournalMailboxId { get; set; }
        public string JournalRuleName { get; set; }
        public string JournalingMailbox { get; set; }
        public string MailboxDatabase { get; set; }
        public string MailboxSize { get; set; }
        public string MailboxQuota { get; set; }
        public string JournalAdmin { get; set; }
        public bool IsEnabled { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }
    }
}
