/*
 * Holds one mail recipient's address, display name, mailbox, forwarding and selection settings as
 * plain properties, with no base type and no logic.
 */
namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ExchangeRecipientDto
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// AutoMapping is a string, not a bool.
        /// </summary>
        public string AutoMapping { get; set; }
        public int MailboxId { get; set; }
        public string MailboxForwardAddress { get; set; }
        public string ForwardType { get; set; }
        public string SubOuPath { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public bool IsSelected { get; set; }
        public bool IsPreSelected { get; set; }
        public int MailboxSize { get; set; }
    }
}
