/*
 * Adds IP address, type, server, virtual machine and record id fields to what PaginationModel
 * provides.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class IpAddressSearchModel: PaginationModel
    {
        public int IpAddressId { get; set; }

        public int ServerId { get; set; }
        public string IpAddress { get; set; }
        public string IpType { get; set; }
        public int VirtualMachineId { get; set; }
    }
}
