/*
 * Carries IP address search filters (address id, server, address text, type and virtual machine)
 * plus the paging settings it inherits.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class IpAddressSearchDto : PaginationDto
    {
        public int IpAddressId { get; set; }

        public int ServerId { get; set; }

        public string IpAddress { get; set; }

        public string IpType { get; set; }

        public int VirtualMachineId { get; set; }

    }
}
