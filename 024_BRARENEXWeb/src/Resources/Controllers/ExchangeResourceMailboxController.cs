namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange resource mailboxes (ExchangeResourceMailboxController,
    /// prefix "exchange/resource-mailboxes"; the litigation hold of any Exchange mailbox is served
    /// by ExgMailboxController, prefix "exchange/mailboxes"). A {placeholder} is filled by the
    /// client's parameter of that name, or by the property of that name of the model it sends.
    /// </summary>
    public static class ExchangeResourceMailboxController
    {
        public const string GetAllResourceMailboxes = "exchange/resource-mailboxes";
        public const string AddResourceMailbox = "exchange/resource-mailboxes";
        public const string DeleteResourceMailbox = "exchange/resource-mailboxes/{exgMailboxId}";
        public const string UpdateResourceMailbox = "exchange/resource-mailboxes/{exgMailboxId}/enable-disable";
        public const string GetResourceMailboxDetail = "exchange/resource-mailboxes/{exgMailboxId}";
        public const string AddArchiveMailbox = "exchange/resource-mailboxes/{mailboxId}/archive-mailbox";
        public const string UpdateArchiveMailbox = "exchange/resource-mailboxes/{mailboxId}/archive-mailbox";
        public const string EnDisbaleArchiveMailbox = "exchange/resource-mailboxes/{mailboxId}/archive-mailbox/enable-disable";
        public const string GeneralProperties = "exchange/resource-mailboxes/{mailboxId}/general-properties";
        public const string AdvancedProperties = "exchange/resource-mailboxes/{mailboxId}/advanced-properties";
        public const string EmailAddresses = "exchange/resource-mailboxes/{mailboxId}/email-addresses";
        public const string SendOnBehalf = "exchange/resource-mailboxes/{mailboxId}/send-on-behalf";
        public const string AcceptedSenders = "exchange/resource-mailboxes/{mailboxId}/accepted-senders";
        public const string RejectedSenders = "exchange/resource-mailboxes/{mailboxId}/rejected-senders";
        public const string SendAsPermissions = "exchange/resource-mailboxes/{mailboxId}/send-as-permissions";
        public const string FullAccessPermissions = "exchange/resource-mailboxes/{mailboxId}/full-access-permissions";
        public const string ForwardingAddress = "exchange/resource-mailboxes/{mailboxId}/forwarding-address";
        public const string Stats = "exchange/resource-mailboxes/{mailboxId}/stats";
        public const string LitigationHold = "exchange/mailboxes/{mailboxId}/litigation-hold";
        public const string Memberships = "exchange/resource-mailboxes/{mailboxId}/memberships";
        public const string Delegates = "exchange/resource-mailboxes/{mailboxId}/delegates";
        public const string OutPolicyUsers = "exchange/resource-mailboxes/{mailboxId}/request-out-policy-users";
        public const string PolicySettings = "exchange/resource-mailboxes/{mailboxId}/resource-mailbox-policy-settings";
        public const string BookInPolicyUsers = "exchange/resource-mailboxes/{mailboxId}/book-in-policy-users";
        public const string InPolicyUsers = "exchange/resource-mailboxes/{mailboxId}/request-in-policy-users";
    }
}
