using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeDistributionListDto:StatusDto
    {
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
