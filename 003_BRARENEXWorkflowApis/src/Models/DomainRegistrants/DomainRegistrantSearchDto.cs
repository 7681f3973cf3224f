/*
 * Search criteria for domain registrants: user id, registrant id and a Flag string, on top of the
 * PaginationDto fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
    public class DomainRegistrantSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public string Flag { get; set; }
    }
}
