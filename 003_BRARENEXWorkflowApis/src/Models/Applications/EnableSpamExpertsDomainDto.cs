/*
 * Carries one mail domain, by name and by numeric id, along with the members inherited from
 * PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class EnableSpamExpertsDomainDto : PaginationDto
    {
        public string MailDomain { get; set; }
        public string MailDomainName { get; set; }
        public int MailDomainId { get; set; }
    }
}
