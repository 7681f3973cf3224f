/*
 * Represents a virtual machine network as an enabled flag plus its IP configurations.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    public class VMNetworkDto
    {
        public bool IsEnabled { get; set; }
        /// <summary>
        /// This is a field, not a property, and has no initializer, so it stays null until
        /// assigned.
        /// </summary>
        public List<VMIPAddressDto> IPAddresses;
    }
}
