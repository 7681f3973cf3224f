using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Who a mailbox statistics summary is for.
    /// </summary>
    public enum UserTypeEnum
    {
        UserMailbox = 1,
        ResourceMailbox = 2
    }

    /// <summary>
    /// A resource mailbox's general properties: its names, office and notes, and its organization
    /// details (locations, manager).
    /// </summary>
    public class ResourceMailboxGeneralPropertiesDto : StatusDto
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public string AccountName { get; set; }
        public string Company { get; set; }
        public string Office { get; set; }
        public string Notes { get; set; }
        public string EmailAddress { get; set; }
        public ResourceMailboxGeneralPropertyOrganisationDetailsDto ResourceMailboxGeneralPropertyOrganisationDetailsList { get; set; } = new ResourceMailboxGeneralPropertyOrganisationDetailsDto();
    }

    public class ResourceMailboxGeneralPropertyOrganisationDetailsDto
    {
        public List<string> LocationsList { get; set; } = new List<string>();
        public int? ManagerId { get; set; }
        public string ManagerName { get; set; }
    }

    /// <summary>
    /// A mailbox's advanced properties with the organization's send/receive size limits (MB) and
    /// delegate limit they are set within.
    /// </summary>
    public class UserMailboxAdvancedPropertiesListDto : StatusDto
    {
        public int Id { get; set; }
        public SendReceiveRestrictionSizeMBsDto SendReceiveRestrictionSizeMBs { get; set; } = new SendReceiveRestrictionSizeMBsDto();
        public bool CanOmitExchangeMailboxFromAddressList { get; set; }
        public UserMailboxPropertyDto ExchangeMailboxProperty { get; set; }
        public string UmMailboxPin { get; set; }
        public int MailboxRightsLimitsInOrganization { get; set; }
    }

    public class SendReceiveRestrictionSizeMBsDto
    {
        public int MsOffice365MaxReceiveMBs { get; set; }
        public int MsOffice365MaxSendMBs { get; set; }
        public int STNdOffice365MaxReceiveMBs { get; set; }
        public int STNdOffice365MaxSendMBs { get; set; }
        public int EXq2MaxReceiveMBs { get; set; }
        public int EXq2MaxSendMBs { get; set; }
    }

    /// <summary>
    /// The mailbox's own settings on the advanced-properties page; quotas in MB.
    /// </summary>
    public class UserMailboxPropertyDto
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public bool HiddenFromAddressListsEnabled { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public string ForwardingAddress { get; set; }
        public decimal? IssueWarningQuotaInKB { get; set; }
        public double? ProhibitSendQuotaInKB { get; set; }
        public decimal? ProhibitSendReceiveQuotaInKB { get; set; }
        public string OwnerName { get; set; }
        public string ManagerName { get; set; }
    }
}
