/*
 * Holds filter values for a mailbox search, with paging fields inherited from PaginationDto.
 * ExchangeServerId is a view over OrganizationId: reading it returns null when OrganizationId is
 * 0, and setting null stores 0, so setting it to 5 makes OrganizationId 5.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgMailboxSearchDto : PaginationDto
    {
        public string DisplayName { get; set; }

        /// <summary>
        /// Zero here reads back as a null ExchangeServerId.
        /// </summary>
        public int OrganizationId { get; set; }

        public string MailDomainName { get; set; }
        public bool IsResourcemailbox { get; set; } = false;

        public int IncludeResourceMailbox { get; set; } = 0;

        /// <summary>
        /// Serializers that honor data-contract attributes skip this value, so it must be set in
        /// code.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        public string EmailAddress { get; set; }

        public string OfficeLocation { get; set; }


        /// <summary>
        /// The Exchange server whose mailboxes are listed: the organization's, by its id.
        /// </summary>
        [IgnoreDataMember]
        public int? ExchangeServerId { get { return OrganizationId == 0 ? (int?)null : OrganizationId; } set { OrganizationId = value ?? 0; } }
    }
}
