/*
 * Filters VLANs by name, with paging from the PaginationDto base. UserId stays out of the
 * data-contract payload.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class VLANSearchDto:PaginationDto
    {
        public string VLANName { get; set; }
        [IgnoreDataMember]
        public int UserId { get; set; }
    }
}
