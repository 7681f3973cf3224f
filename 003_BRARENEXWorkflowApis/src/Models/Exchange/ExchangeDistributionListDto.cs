using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeDistributionListDto:StatusDto
    {
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new ExchangeDistributionListDto CreateInstance(int statusCode, string message)
        {
            return CreateInstance<ExchangeDistributionListDto>(statusCode, message);
        }

        public int ExchangeDistributionListId { get; set; }
        [Required]
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int OwnerId { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public int CResourceId { get; set; }
        [Required]
        public string EmailAddress { get; set; }
        /// <summary>
        /// New lists default to distribution lists unless the caller sends false.
        /// </summary>
        public bool IsDistribution { get; set; } = true;
        /// <summary>
        /// Defaults to false when the caller omits it.
        /// </summary>
        public bool IsAllSenderAuthenticated { get; set; } = false;
        public int ServerRoleId { get; set; }
        public int InComingMessageSizeLimit { get; set; }
        public string ListAdmin { get; set; }
        public string ListType { get; set; }
        public string SubOU { get; set; }
        /// <summary>
        /// Kept out of the serialized payload; filled in on the server, not taken from the request.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string OrganizationMSOLId { get; set; }

        /// <summary>
        /// The list's alias (its address's name when no address is given), whether it is mail enabled,
        /// its password, group scope and type, and its distinguished name in the directory.
        /// </summary>
        public string Alias { get; set; }
        public bool MailEnabled { get; set; } = true;
        [IgnoreDataMember]
        public string ListPassword { get; set; }
        public string GroupScope { get; set; }
        public string GroupType { get; set; }
        public string DirectoryServiceIdentifier { get; set; }

        #region The list as its tenant (the endpoint) keeps it

        /// <summary>
        /// The endpoint the list is kept at: the Office 365 organization whose tenant holds it; 0 or less: the
        /// organization named ExchangeOrgName.
        /// </summary>
        [IgnoreDataMember]
        public int EndpointId { get; set; }
        [IgnoreDataMember]
        public string ExchangeOrgName { get; set; }
        /// <summary>
        /// The organization (service) the list belongs to, its domains are looked up under.
        /// </summary>
        [IgnoreDataMember]
        public int ExchangeServiceId { get; set; }
        [IgnoreDataMember]
        public string ExchangeOrganization { get; set; }
        /// <summary>
        /// The list's address as asked (alias@domain).
        /// </summary>
        public string MailNickname { get; set; }
        /// <summary>
        /// The domain of the list's address.
        /// </summary>
        public string Domain { get; set; }
        /// <summary>
        /// The list's object id (a GUID) in its tenant.
        /// </summary>
        [IgnoreDataMember]
        public string AlfrescoId { get; set; }
        /// <summary>
        /// The server role the list's organization is provisioned on.
        /// </summary>
        [IgnoreDataMember]
        public int? HadoopRoleId { get; set; }
        [IgnoreDataMember]
        public string[] ManagedBy { get; set; }
        public bool HiddenFromAddressListsEnabled { get; set; }
        public bool RequireSenderAuthenticationEnabled { get; set; }
        public bool ReportToOriginatorEnabled { get; set; }
        public int MaxSendSizeInKB { get; set; }
        public int MaxReceiveSizeInKB { get; set; }
        /// <summary>
        /// The identity and address the tenant gave the list made.
        /// </summary>
        public string ListDN { get; set; }
        public string ListEmailAddress { get; set; }

        #endregion
        /// <summary>
        /// Members and administrators share one recipient shape; either may be null when not sent.
        /// </summary>
        public IList<ExchangeDistributionListRecipientDto> ExchangeRecipients { get; set; }
        public IList<ExchangeDistributionListRecipientDto> ListAdministrators { get; set; }
        /// <summary>
        /// Not serialized, so a violation report never travels to or from the client.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
