/*
 * Control server search input: PaginationDto paging fields plus a Flag string and two integer ids.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServersSearchDto : PaginationDto
    {
        public string Flag { get; set; }

        public int ControlServerId { get; set; }

        public int ServerId { get; set; }
    }
}
