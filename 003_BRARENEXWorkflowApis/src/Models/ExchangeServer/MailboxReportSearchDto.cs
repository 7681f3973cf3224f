using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Paged filter for the mailbox statistics report. The ids are plain ints, so an omitted filter
    /// arrives as zero.
    /// </summary>
    public class MailboxReportSearchDto : PaginationDto
    {
        /// <summary>
        /// Gets or sets ServerRoleId
        /// </summary>
        public int ServerRoleId { get; set; }
  
        /// <summary>
        /// Gets or sets MailDomainId
        /// </summary>
        public int MailDomainId { get; set; }
  
        /// <summary>
        /// Gets or sets OrganizationId
        /// </summary>
        public int OrganizationId { get; set; }
  
        /// <summary>
        /// Gets or sets OwnerId
        /// </summary>
        public int OwnerId { get; set; }
    }
}
