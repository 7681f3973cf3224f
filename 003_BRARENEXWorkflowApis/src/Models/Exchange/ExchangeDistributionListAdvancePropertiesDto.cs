namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;

    /// <summary>
    /// Settings for one distribution list. Members marked IgnoreDataMember are left out of
    /// serialized request and response bodies, so they are set on the server side.
    /// </summary>
    public class ExchangeDistributionListAdvancePropertiesDto : StatusDto
    {
        public int ExchangeDistributionListId { get; set; }

        public string DisplayName { get; set; }

        public int CResourceId { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// Set on the server, never read from the client body.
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
        /// Server-side quota result, not sent to or read from clients.
        /// </summary>
        [IgnoreDataMember] public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
