using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Settings for one hosted mailbox, passed in and out of the service. Status fields come from
    /// StatusDto.
    /// </summary>
    public partial class ExgMailboxDto : StatusDto
    {
        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        /// <summary>
        /// MailboxType, DisplayName and MaildomainName carry [Required], so model validation
        /// rejects a request that leaves any of them out.
        /// </summary>
        [Required]
        public string MailboxType { get; set; }
        public string SystemName { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public string IsNewUser { get; set; }

        /// <summary>
        /// Password is only conditionally required, must pass the complexity check when present,
        /// and is marked for encryption by the custom attribute.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "10000000")]
        [Encrypt]
        [ComplexPassword]
        public string Password { get; set; }

        [Required]
        public string MaildomainName { get; set; }
        public int CResourceId { get; set; }
        public bool ActiveSync { get; set; }
        public string ActiveSyncPolicy { get; set; }
        public bool IMAP { get; set; }
        public bool POP { get; set; }
        public bool MAPI { get; set; }
        public bool OWA { get; set; }

        public int MailboxSize { get; set; }
        public double MailboxUsage { get; set; }

        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public bool HideFromAddressBook { get; set; }
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public bool IsDisabled { get; set; }

        /// <summary>
        /// [IgnoreDataMember] keeps ApiUserId out of the serialized shape, so a client can neither
        /// read nor send it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }
        /// <summary>
        /// The violation report is likewise left out of serialization and is only available in
        /// process.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        public string Flag { get; set; }

        public string OfficeLocation { get; set; }
        public string SAMAccount { get; set; }
        public string PrimarySMTPAddress { get; set; }
        public string RecipientName { get; set; }
        public string Guid { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; }
        public int ArchiveMailboxId { get; set; }
        public string MailboxDatabase { get; set; }
        public bool IsResourceMailbox { get; set; }
        public string SubOU { get; set; }
        public string OrganizationMSOLId { get; set; }
        /// <summary>
        /// IsLinkedMailbox is not serialized, while LinkedMasterAccount and
        /// IsNewLinkedMasterAccount are, so clients never see this flag.
        /// </summary>
        [IgnoreDataMember]
        public bool IsLinkedMailbox { get; set; }
        public string LinkedMasterAccount { get; set; }
        public bool IsNewLinkedMasterAccount { get; set; }
        public int ActiveDirectoryTrustId { get; set; }
        public int MaximumRecipients { get; set; }

        /// <summary>
        /// The Exchange server the mailbox is on: its organization's (the server of the organization's
        /// role), named by the organization's id.
        /// </summary>
        [IgnoreDataMember]
        public int? ExchangeServerId { get { return OrganizationId; } set { OrganizationId = value ?? 0; } }

        /// <summary>
        /// The mailbox's record, by its id (the same as MailboxId).
        /// </summary>
        [IgnoreDataMember]
        public int? EntityId { get { return MailboxId; } set { MailboxId = value ?? 0; } }

        /// <summary>
        /// The mailbox's display name as the bulk edit renames it (the same as DisplayName).
        /// </summary>
        [IgnoreDataMember]
        public string ExchangeMailboxDisplayName { get { return DisplayName; } set { DisplayName = value; } }

        /// <summary>
        /// The state of the mailbox's record while it is being made.
        /// </summary>
        public int EntityStateId { get; set; }

        /// <summary>
        /// How the Exchange server took the command: a refusal with its message and the panel's error code.
        /// </summary>
        public CommandStatusDto CommandStatus { get; set; } = new CommandStatusDto();

        public UserMailboxAdvancedPropertiesDto MailboxAdvancedProperties { get; set; }
        public UserGeneralProfileDto MailboxGeneralProperties { get; set; }
        public string MailboxActiveSyncPolicy { get; set; }
        public ExchangeMailboxOutOfOfficeDto MailboxAutoReplyConfiguration { get; set; }

        /// The mailbox's keys as the queued Exchange work reads them.
        public int ExchangeMailboxId { get; set; }
        public string UserName { get; set; }
        public int SubscriberID { get; set; }
        public int ClientId { get; set; }
        public int ExchangeMailDomainId { get; set; }
    }
}
