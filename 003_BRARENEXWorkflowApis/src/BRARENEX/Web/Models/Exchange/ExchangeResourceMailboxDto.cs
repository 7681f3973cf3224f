using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Shared resource mailbox as exchanged by the API. DisplayName, MailboxType and MailDomainName
    /// carry [Required], so model validation rejects a request that omits any of them.
    /// </summary>
    public class ExchangeResourceMailboxDto : StatusDto
    {
        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        [Required]
        public string MailboxType { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        [Required]
        public string MailDomainName { get; set; }
        public int CResourceId { get; set; }
        public int Country { get; set; }
        /// <summary>
        /// Protocol flags default to true, so a request that leaves one out arrives with that
        /// protocol enabled, not disabled.
        /// </summary>
        public bool IMAP { get; set; } = true;
        public bool POP { get; set; } = true;
        public bool MAPI { get; set; } = true;
        public bool OWA { get; set; } = true;
        public int MailboxSize { get; set; }
        public bool HideFromAddressBook { get; set; } = true;
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        /// <summary>
        /// IsDisabled and IsActivated both default to true, so a bare object reports both at once
        /// unless the caller sets them.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        public bool IsActivated { get; set; } = true;
        public string Password { get; set; }
        public bool ActiveSync { get; set; } = true;
        public string ActiveSyncPolicy { get; set; }
        public UserGeneralProfileDto GeneralProfile { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string Flag { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public string SAMAccount { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; } = true;
        public int ArchiveMailboxId { get; set; }
        public string MailboxDatabase { get; set; }
        public string OfficeLocation { get; set; }

        /// <summary>
        /// [IgnoreDataMember] keeps this out of data-contract serialization, so server code must
        /// set it rather than the request body.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Left out of data-contract serialization like ApiUserId, so it travels only inside server
        /// code.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        public string OrganizationMSOLId { get; set; }
        public string SubOU { get; set; }
        public string PrimarySMTPAddress { get; set; }

        /// <summary>
        /// The mailbox as the Office 365 resource mailbox transaction makes and shows it: its account (UserName,
        /// with the prefix of its identity), the customer it is for (ClientId), who manages it, its quotas in GB,
        /// the organizational unit it goes in (OUCreation: the organization's own or OrganizationalUnitName), its
        /// time zone (a country id), the user who asks (LoginUserId) and what is read back.
        /// </summary>
        public string UserName { get; set; }
        public string UserNamePrefix { get; set; }
        public int ClientId { get; set; }
        public string ManagedBy { get; set; }
        public int ProhibitSendReceiveQuota { get; set; }
        public int ProhibitSendQuota { get; set; }
        public int WarningQuota { get; set; }
        public int OUCreation { get; set; }
        public string OrganizationalUnitName { get; set; }
        public int TimeZoneId { get; set; }
        [IgnoreDataMember]
        public int LoginUserId { get; set; }
        public string UserType { get; set; }
        public string Type { get; set; }
        public int AccountTypeId { get; set; }
        public System.DateTime? LastStatisticsRefreshed { get; set; }
        public ExchangeMailboxStatsDto StatsList { get; set; }
        public int ExchangeMailboxId { get; set; }
        public string PrimaryEmailAddress { get; set; }
    }
}
