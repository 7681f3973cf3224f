/*
 * Returns a list of NAT address mappings with a total record count and inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.NatIpAddress
{
    public class NatIpAddressesDto : StatusDto
    {
        public IList<NatIpAddressDto> NatIpAddresses { get; set; }
        public int TotalRecords { get; set; }
    }
}
