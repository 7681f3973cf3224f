/*
 * Search filter for NAT address mappings, adding server, address and IPv6 fields to the inherited
 * pagination settings.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.NatIpAddress
{
    public class NatIpAddressSearchDto : PaginationDto
    {
        public int ServerId { get; set; }
        public string ExternalIpAddress { get; set; }
        public string InternalIpAddress { get; set; }
        public int IsIPv6 { get; set; }
    }
}
