namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A resource mailbox's advanced settings as the panel records them: the mailbox (its
    /// Exchange mailbox id), hidden from the address lists, whether the database's size limits
    /// apply, and its send and receive size limits (null: none).
    /// </summary>
    public partial class UserMailboxAdvancedPropertiesDto
    {
        public int ExgMailboxId { get; set; }
        public bool IsHidden { get; set; }
        public bool EnforceMessageSizeLimits { get; set; }
        public int? MaxSendSize { get; set; }
        public int? MaxReceiveSize { get; set; }
    }
}
