namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A recipient holding a right on a mailbox (a delegate, a sender, the forwarding address), as the
    /// mailbox's delegation pages list it.
    /// </summary>
    public class MailboxDelegateModel
    {
        public MailboxPermissionModel Permissons { get; set; }
    }

    /// <summary>
    /// The recipient of a mailbox right: its name, kind, address and mailbox.
    /// </summary>
    public class MailboxPermissionModel
    {
        public string DisplayName { get; set; }

        public string RecipientTypeDetails { get; set; }

        public string SMTPAddress { get; set; }

        public int UserMailboxId { get; set; }

        public bool DeliverToMailboxAndForward { get; set; }

        public string AutoMapping { get; set; }
    }
}
