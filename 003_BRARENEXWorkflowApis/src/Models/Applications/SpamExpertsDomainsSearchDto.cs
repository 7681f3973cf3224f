/*
 * Search filters for SpamExperts domains by domain name, provider name and owner id, added to
 * PaginationDto's members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class SpamExpertsDomainsSearchDto : PaginationDto
    {
        public string MailDomainName { get; set; }
        public string ProviderName { get; set; }
        /// <summary>
        /// OwnerId is a plain int, so it is 0 when no owner is given.
        /// </summary>
        public int OwnerId { get; set; }
    }
}
