/*
 * Filters pairing searches by control server id, server id and Flag, with paging from
 * PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServers2ProvisioningServerSearchDto : PaginationDto
    {
        public string Flag { get; set; }

        public int ControlServerId { get; set; }

        public int ServerId { get; set; }
    }
}
