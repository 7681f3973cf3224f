using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Mobile (ActiveSync) access of one mailbox: whether it is on and the ActiveSync mailbox
    /// policy applied.
    /// </summary>
    public class ExgMailboxASyncModel : StatusModel
    {
        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        public bool IsActivated { get; set; }
        public string ActiveSyncMailboxPolicy { get; set; }

        public int? organizationId { get; set; }
    }
}
