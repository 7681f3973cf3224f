using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An Exchange mailbox with its protocol settings and permissions.
    /// </summary>
    public class ExgMailbox : BusinessBaseObject
    {
        public int ExchangeMailboxId { get; set; }
        public int DomainId { get; set; }
        public Guid MailboxId { get; set; }
        public string MailboxType { get; set; }
        public string AccountName { get; set; }
        public string Company { get; set; }
        public string DisplayName { get; set; }
        public string SimpleDisplayName { get; set; }
        public string Notes { get; set; }
        public string MailFilter { get; set; }
        public string Office { get; set; }
        public string EmailAddress { get; set; }
        public string NameLastFirst { get; set; }
        public bool QuotaEnabled { get; set; }
        public long SpaceUsed { get; set; }
        public long ItemCount { get; set; }
        public bool HasArchive { get; set; }
        public bool AccountDisabled { get; set; }
        public bool HiddenFromAddressListsEnabled { get; set; }
        public string ActiveSync { get; set; }
        public string ForwardingAddress { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public string Pop { get; set; }
        public string Imap { get; set; }
        public string OutlookWebApp { get; set; }
        public string Mapi { get; set; }
        public int ActiveSyncEnabled { get; set; }
        public int ForwardingAddressEnabled { get; set; }
        public int DeliverToMailboxAndForwardEnabled { get; set; }
        public int PopEnabled { get; set; }
        public int ImapEnabled { get; set; }
        public int OutlookWebAppEnabled { get; set; }
        public int MapiEnabled { get; set; }
        public int MigrationEnabled { get; set; }
        public string SendAsPermission { get; set; }
        public string SendOnBehalfPermission { get; set; }
        public int SendOnBehalfToPermission { get; set; }
        public string FullAccessPermisissons { get; set; }
        public string LastAdmin { get; set; }
        public string LastAdminActionPerformed { get; set; }
        public int CreatedBy { get; set; }
        public int LastModifiedBy { get; set; }

        /// <summary>
        /// Where the mailbox lives: its organization, owner and Exchange server role, its quota in
        /// MB and the organizational unit (sub-OU path) it was made in.
        /// </summary>
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
        public string UserPrincipalName { get; set; }
        public string MailDomainName { get; set; }
        public int MailboxSize { get; set; }
        public int CResourceId { get; set; }
        public string SubOU { get; set; }
    }
}
