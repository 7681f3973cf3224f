/*
 * Filters a transfer search by user and domain registration id, on top of the PaginationDto paging
 * fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.TransferedDomain
{
    public class TransferedDomainSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
    }
}
