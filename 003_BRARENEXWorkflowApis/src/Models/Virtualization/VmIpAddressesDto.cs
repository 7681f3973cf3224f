/*
 * Holds IP addresses split into public and private lists, plus status fields inherited from
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VmIpAddressesDto : StatusDto
    {
        public IList<IpAddressDto> PublicIpAddresses { get; set; }

        public IList<IpAddressDto> PrivateIpAddresses { get; set; }
    }
}
