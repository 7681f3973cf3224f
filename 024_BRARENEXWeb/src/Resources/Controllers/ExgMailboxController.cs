namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange mailboxes (ExgMailboxController, prefix
    /// "exchange/mailboxes"), relative to the client's route prefix ("exchange" unless the client is
    /// made with another). A {placeholder} is filled by the client's parameter of that name, or by
    /// the property of that name of the model it sends.
    /// </summary>
    public static class ExgMailboxController
    {
        public const string AddExgMailbox = "mailboxes";
        public const string UpdateExgMailbox = "mailboxes/{exgMailboxId}/enable-disable";
        public const string ExgMailbox = "mailboxes/{exgMailboxId}";
        public const string GetAllExgMailboxs = "mailboxes";
        public const string ASyncPolicies = "mailboxes/{exgMailboxId}/async-policies";
        public const string ArchiveMailbox = "mailboxes/{mailboxId}/archive-mailbox";
        public const string EnDisbaleArchiveMailbox = "mailboxes/{mailboxId}/archive-mailbox/enable-disable";
        public const string GeneralProperties = "mailboxes/{mailboxId}/general-properties";
        public const string AdvancedProperties = "mailboxes/{mailboxId}/advanced-properties";
        public const string ChangeUserMailboxPassword = "mailboxes/{mailboxId}/change-password";
        public const string EmailAddresses = "mailboxes/{mailboxId}/email-addresses";
        public const string SendOnBehalf = "mailboxes/{mailboxId}/send-on-behalf";
        public const string AcceptedSenders = "mailboxes/{mailboxId}/accepted-senders";
        public const string RejectedSenders = "mailboxes/{mailboxId}/rejected-senders";
        public const string SendAsPermissions = "mailboxes/{mailboxId}/send-as-permissions";
        public const string FullAccessPermissions = "mailboxes/{mailboxId}/full-access-permissions";
        public const string ForwardingAddress = "mailboxes/{mailboxId}/forwarding-address";
        public const string Stats = "mailboxes/{mailboxId}/stats";
        public const string LitigationHold = "mailboxes/{mailboxId}/litigation-hold";
        public const string Memberships = "mailboxes/{mailboxId}/memberships";
        public const string CheckBulkMailboxFeasibility = "mailboxes/{organizationId}/bulk/feasibility";
        public const string AddExgBulkMailbox = "mailboxes/bulk";
        public const string UpdateBulkExgMailbox = "mailboxes/{organizationId}/bulk";
        public const string AutoReply = "mailboxes/{mailboxId}/auto-reply";
    }
}
