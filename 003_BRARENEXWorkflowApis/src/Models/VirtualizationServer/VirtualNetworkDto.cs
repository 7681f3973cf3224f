/*
 * Holds a network adapter's flags, addresses, DNS servers and switch identifier.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    using System.Collections.Generic;
    using BRARENEX.Workflow.Apis.Models.Shared;

    public class VirtualNetworkDto
    {
        public bool Enabled { get; set; } = true;

        public bool IsLegacyNetwork { get; set; } = true;

        /// <summary>
        /// This is a public field like DNSServers, not a property, and it is null until assigned.
        /// </summary>
        public List<VMIPAddressDto> IPAddresses;

        public List<string> DNSServers;
        public string SwitchID { get; set; }
    }
}
