using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The client access settings page of one mailbox: its protocols (OWA, MAPI, POP, IMAP) and its
    /// mobile (ActiveSync) access.
    /// </summary>
    public class ExgMailboxSettingModel : TemplateModel
    {
        public int MailboxId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string UserNameAndTenentDomain { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>Whether the panel may change the organization's mailboxes (null: not known yet).</summary>
        public bool? ExPermissionStatus { get; set; }
        public bool IsPermission { get; set; }
        public string ServerTypeMessage { get; set; }

        public ClientAccessOptions ClientAccessOptions { get; set; }
        public ActiveSyncSettings ActiveSyncSettings { get; set; }
    }

    /// <summary>
    /// The protocols a mailbox may be reached by.
    /// </summary>
    public class ClientAccessOptions
    {
        public int MailboxId { get; set; }
        public int OrganizationId { get; set; }
        public bool OWA { get; set; }
        public bool MAPI { get; set; }
        public bool POP { get; set; }
        public bool IMAP { get; set; }

        /// <summary>POP uses the protocol settings of the server (true) rather than its own.</summary>
        public bool PopUseProtocolSettings { get; set; }

        /// <summary>IMAP uses the protocol settings of the server (true) rather than its own.</summary>
        public bool IMAPUseProtocolSettings { get; set; }
    }

    /// <summary>
    /// The mobile (ActiveSync) access of a mailbox and the ActiveSync mailbox policy applied.
    /// </summary>
    public class ActiveSyncSettings
    {
        public int MailboxId { get; set; }
        public bool IsActivated { get; set; }
        public string ActiveSyncMailboxPolicy { get; set; }
    }

    /// <summary>
    /// The figures of a mailbox's dashboard: its size, items, quotas and archive.
    /// </summary>
    public class ExgMailboxDashboardModel : StatusModel
    {
        public string RecentRemovedItemsQuotaUsed { get; set; }
        public string ItemCount { get; set; }
        public string RecentRemovedItemsCount { get; set; }
        public string MailboxSize { get; set; }
        public string ArchiveDisplayName { get; set; }
        public string ArchiveGuID { get; set; }
        public string Archiveitemcount { get; set; }
        public string ArchiveTotalItemSize { get; set; }
        public string MailboxSizePercentage { get; set; }
        public bool EnableArchiveStatus { get; set; }
        public string LastLoginTime { get; set; }
        public string LastLogOffTime { get; set; }
        public bool AccountDisabled { get; set; }
        public string Archivequota { get; set; }
        public string QuotaUsedInBytes { get; set; }
        public string ProhibitSendReceiveQuota { get; set; }
        public bool UseDatabaseQuotaDefaults { get; set; }
        public string CustomMessage { get; set; }
        public string IssueWarningQuota { get; set; }
        public string ProhibitSendQuota { get; set; }
        public bool EmailaddressPolicyEnabled { get; set; }
        public bool OutlookMobileAccess { get; set; }
        public string Archivequotalimit { get; set; }
        public string Archiveissuewarningquotalimit { get; set; }
    }

    /// <summary>
    /// A mailbox plan type of the mailbox plan lists.
    /// </summary>
    public class SMailboxPlanTypeModel
    {
        public int TypeId { get; set; }
        public string DisplayName { get; set; }
    }
}

namespace BRARENEX.Web.Models.Exchange
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The head of a mailbox's email address pages: the mailbox, its organization and how its
    /// addresses are set (AddressesConfiguration: by policy, overridden or inherited).
    /// </summary>
    public class ExgMailboxListTopModel
    {
        public int MailboxId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationMSOLId { get; set; }
        public string PrimarySmtpAddress { get; set; }
        public int ExchangeAddressPoloicyOption { get; set; }
        public int AddressOption { get; set; }
        public ExgMailboxAddressParentModel EntityParentModel { get; set; }
    }

    /// <summary>
    /// How the organization over the mailbox sets its addresses.
    /// </summary>
    public class ExgMailboxAddressParentModel
    {
        public int ExchangeAddressPoloicyOption { get; set; }
        public int EmailAddressPolicyOption { get; set; }
        public int UseEmailAddressPoloicy { get; set; }
        public bool IsUserMailbox { get; set; }
    }

    /// <summary>
    /// The mailbox's own properties on its email address pages.
    /// </summary>
    public class ExgMailboxAddressPropertyModel
    {
        public string PrimarySmtpAddress { get; set; }
    }

    /// <summary>
    /// The mailbox with its organization, as its email address pages read it.
    /// </summary>
    public class ExgMailboxBasicPropertyModel
    {
        public string OrganizationMSOLId { get; set; }
        public ExgMailboxAddressParentModel EntityParentModel { get; set; }
        public ExgMailboxAddressPropertyModel EntityProperty { get; set; }
    }

    /// <summary>
    /// One address of a mailbox ("smtp" for an email address).
    /// </summary>
    public class ExgMailboxAddressModel
    {
        public string addressType { get; set; }
        public string emailAddress { get; set; }
    }

    /// <summary>
    /// The addresses of a mailbox.
    /// </summary>
    public class ExgMailboxAddressesEntityModel
    {
        public List<ExgMailboxAddressModel> EmailAddresses { get; set; }
        public int ExchangeAddressPoloicyOption { get; set; }
        public ExgMailboxAddressParentModel EntityParentModel { get; set; }
        public ExgMailboxBasicPropertyModel EBasicProperty { get; set; }
    }

    /// <summary>
    /// The addresses of a mailbox with the ones its address policy gives it (MailboxExistingAddressModel).
    /// </summary>
    public class ExgMailboxEmailAddressesResult : StatusModel
    {
        public ExgMailboxBasicPropertyModel EBasicProperty { get; set; }
        public ExgMailboxAddressesEntityModel EntityModel { get; set; }
        public List<string> MailboxExistingAddressModel { get; set; }
    }

    /// <summary>
    /// A row of the mailbox's email address table.
    /// </summary>
    public class MyTableEmailAddressModel : UserMailboxEmailAddressModel
    {
        public string emailAddress { get; set; }
    }

    /// <summary>
    /// The distribution lists found for a mailbox's membership page.
    /// </summary>
    public class ExchangeMemberShipsModel : StatusModel
    {
        public IList<Organizations.ExchangeRecipientModel> ExchangeRecipients { get; set; }
        public int TotalCount { get; set; }
    }
}
