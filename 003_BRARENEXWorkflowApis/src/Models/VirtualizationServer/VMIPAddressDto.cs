/*
 * Describes one IP configuration of a virtual machine: address, subnet, gateway and two DNS
 * servers as plain strings, plus a flag for a public address.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    public class VMIPAddressDto
    {
        public bool IsPublicIP { get; set; }
        public string IpAddress { get; set; }
        public string Subnet { get; set; }
        public string GateWay { get; set; }
        public string PreferredDnsServer { get; set; }
        public string AlternatedDnsServer { get; set; }
        public string Family { get; set; }
    }
}
