using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The protocol settings of one mailbox the client access page reads, from the back end's
    /// mailbox routes.
    /// </summary>
    public partial class ExchangeServerServiceClient
    {
        #region Mailbox protocol settings

        /// <summary>
        /// Whether the panel may change the organization's mailboxes: true when the organization is
        /// on a server role, false when not, null when the organization isn't found.
        /// </summary>
        public bool? GetExPermissionStatusByOrgId(int organizationId)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            return organization == null ? (bool?)null : organization.ServerRoleId > 0;
        }

        /// <summary>
        /// True when the mailbox has POP on (it then uses the server's POP settings).
        /// </summary>
        public bool GetMailBoxPopUseProtocolSettings(int mailboxId)
        {
            return new ExgMailboxServiceClient().GetUserMailboxAdvancedPropertiesDetails(mailboxId)?.POP ?? false;
        }

        /// <summary>
        /// True when the mailbox has IMAP on (it then uses the server's IMAP settings).
        /// </summary>
        public bool GetMailBoxIMAPUseProtocolSettings(int mailboxId)
        {
            return new ExgMailboxServiceClient().GetUserMailboxAdvancedPropertiesDetails(mailboxId)?.IMAP ?? false;
        }

        /// <summary>
        /// The mailbox's mobile (ActiveSync) access and policy (the back end's ActiveSync route).
        /// </summary>
        public ActiveSyncSettings GetExgMailboxActiveSyncProtocolSettings(int mailboxId)
        {
            var settings = new ExgMailboxServiceClient().GetUserASyncSettings(mailboxId);
            return new ActiveSyncSettings
            {
                MailboxId = mailboxId,
                IsActivated = settings?.IsActivated ?? false,
                ActiveSyncMailboxPolicy = settings?.ActiveSyncMailboxPolicy
            };
        }

        #endregion
    }
}
