/*
 * Returns IP address records with inherited status fields and a separate total record count.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class IpAddressesDto: StatusDto
    {
        public IList<IpAddressDto> IpAddresses { get; set; }

        public int TotalRecords { get; set; }
    }
}
