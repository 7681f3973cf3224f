/*
 * Holds one Exchange distribution list's identity and advanced mail settings, and can also stand
 * for a failed result built from a status code and message. Caller identity and the quota
 * violation report carry IgnoreDataMember, so data-contract serializers leave them out of the
 * payload.
 */
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;

    public class ExchangeDistributionListAdvancePropertiesDto : StatusDto
    {
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new ExchangeDistributionListAdvancePropertiesDto CreateInstance(int statusCode, string message)
        {
            // The call passes this type to the base class's generic factory, so the result is an
            // ExchangeDistributionListAdvancePropertiesDto rather than a StatusDto. The new
            // modifier hides the inherited factory with the same signature.
            return CreateInstance<ExchangeDistributionListAdvancePropertiesDto>(statusCode, message);
        }

        public int ExchangeDistributionListId { get; set; }

        public string DisplayName { get; set; }

        public int CResourceId { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Data-contract serializers skip this, so they never fill it from an incoming payload and
        /// never write it out.
        /// </summary>
        [IgnoreDataMember] public int ApiUserId { get; set; }

        public string MailboxServerType { get; set; }

        public int InComingMessageSizeLimit { get; set; }

        public bool IsAllSenderAuthenticated { get; set; }

        public bool IsSendOutToOriginator { get; set; }

        public bool IsHideFromList { get; set; }

        public bool ReportToManagerEnabled { get; set; }

        public bool ReportToOriginatorEnabled { get; set; }
        /// <summary>
        /// Sizes held as whole kilobytes. The SizeDto properties further down are separate members,
        /// and this class does not derive either form from the other.
        /// </summary>
        public int MaxSendSizeInKB { get; set; }
        public int MaxReceiveSizeInKB { get; set; }

        /// <summary>
        /// The list's delivery, moderation, archive, size and out-of-office settings; a null one is left as
        /// it is.
        /// </summary>
        public bool? DoNotSendToOriginator { get; set; }
        public bool? MessageCopyForSendOnBehalfEnabled { get; set; }
        public bool? MessageCopyForSendAsEnabled { get; set; }
        public bool? MessageCopyForSentToMemberEnabled { get; set; }
        public bool? MemberDepartRestriction { get; set; }
        public bool? SendOofMessageToOriginatorEnabled { get; set; }
        public bool? MessageApprovalEnabled { get; set; }
        public bool? BypassNestedModerationEnabled { get; set; }
        /// <summary>
        /// A null Guid here means the request gives no value, just as with the nullable flags
        /// above.
        /// </summary>
        public System.Guid? DisabledArchiveGuid { get; set; }
        public string DisabledArchiveDatabase { get; set; }
        public string ArchiveDatabase { get; set; }
        public System.Guid? ArchiveGuid { get; set; }
        public string ArchiveName { get; set; }
        public SizeDto MaximumSendSize { get; set; }
        public SizeDto MaximumReceiveSize { get; set; }
        public SizeDto MaxSendSize { get; set; }
        public SizeDto MaxReceiveSize { get; set; }
        public string OutOfOfficeSubject { get; set; }
        public string OutOfOfficeMessage { get; set; }

        /// <summary>
        /// This is kept out of data-contract serialization like ApiUserId, so a client never sees
        /// it or supplies it.
        /// </summary>
        [IgnoreDataMember] public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
