using BRARENEX.Common.Constants;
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

        #region Resource mailbox record

        /// <summary>
        /// The mailbox's resource, subscription and plan as the panel records them, and who
        /// creates it (ParentResourceId: the resource it is made under).
        /// </summary>
        public int ResourceId { get; set; }
        public int SubscriptionId { get; set; }
        public int? TpSubscriptionId { get; set; }
        public int? ParentResourceId { get; set; }
        public int? PlanId { get; set; }
        public int? CreatedByResourceId { get; set; }
        public string CreatedByDisplayName { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserState { get; set; }
        public string ResourceDisplayName { get; set; }
        public bool IsPasswordResetRequired { get; set; }
        public int? ResourceServiceStatus { get; set; }
        public int? ConnectionStatus { get; set; }
        public int? ExchangeMailboxPolicyId { get; set; }

        /// <summary>
        /// Whether the mailbox has delegates, book-in, request-in (also held for moderation) and
        /// request-out policy users.
        /// </summary>
        public bool Delegates { get; set; }
        public bool BookInPolicy { get; set; }
        public bool RequestInPolicy { get; set; }
        public bool RequestOutPolicy { get; set; }
        public bool HeldForModerationInPolicy { get; set; }

        #endregion

        #region Booking policy

        /// <summary>
        /// The booking settings as stored: a switch as "True"/"False", a number as its text; null
        /// when not set.
        /// </summary>
        public string AllowConflicts { get; set; }
        public string BookingWindowInDays { get; set; }
        public string MaximumDurationInMinutes { get; set; }
        public string AllowRecurringMeetings { get; set; }
        public string EnforceSchedulingHorizon { get; set; }
        public string ScheduleOnlyDuringWorkHours { get; set; }
        public string MaximumConflictInstances { get; set; }
        public string ProcessExternalMeetingMessage { get; set; }
        public string AllowRecurringMeetingsConvertToInstance { get; set; }
        public string EnableResponseDetails { get; set; }
        public string RemoveEmailBodyFromOrgMessage { get; set; }
        public string AutoAcceptMeetings { get; set; }
        public string AllowQualifiedResourcesForConflicts { get; set; }
        public string ScheduleExternalMeetingMessages { get; set; }
        public string EnableAddressLog { get; set; }
        public string AllowRecurringMeetingDuration { get; set; }
        public SchedulingOptions? ScheduleExternal { get; set; }

        /// <summary>
        /// ScheduleExternal as the number an update sends.
        /// </summary>
        public int? ScheduleExternals { get; set; }
        public SchedulingStatusOptions? DefaultStatusForInformation { get; set; }
        public SchedulingStatusOptions? DefaultStatusForWarning { get; set; }
        public SchedulingStatusOptions? DefaultStatusForReject { get; set; }
        public string DefaultMessageForInformation { get; set; }
        public string DefaultMessageForWarning { get; set; }
        public string DefaultMessageForReject { get; set; }

        #endregion

        /// The mailbox as the Office 365 resource mailbox transaction makes and shows it: its account (UserName,
        /// with the prefix of its identity), the customer it is for (ClientId), who manages it, its quotas in GB,
        /// the organizational unit it goes in (OUCreation: the organization's own or OrganizationalUnitName), its
        /// time zone (a country id), the user who asks (LoginUserId) and what is read back.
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

        /// <summary>
        /// When the mailbox was made and last changed, its manager and the owner/manager summary the
        /// resource-mailbox routes show.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
        public System.DateTime ModifiedDate { get; set; }
        public int? ManagerId { get; set; }
        public ResourceMailboxPropertySummaryListsDto ResourceMailboxPropertySummaryLists { get; set; } = new ResourceMailboxPropertySummaryListsDto();
    }

    /// <summary>
    /// The owner and manager of a resource mailbox, by id and name.
    /// </summary>
    public class ResourceMailboxPropertySummaryListsDto
    {
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        public int? ManagerId { get; set; }
        public string ManagerName { get; set; }
    }
}
