using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineListPDto
    {
        [DataMember]
        public List<VirtualMachinePDto> VirtualMachines { get; set; }
    }
}
