/*
 * Filters repositories by name and IP address, with paging fields from the inherited base.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Repositories
{
    public class RepositorySearchDto : PaginationDto
    {
        public string RepositoryName { get; set; }
        public string IpAddress { get; set; }
    }
}
