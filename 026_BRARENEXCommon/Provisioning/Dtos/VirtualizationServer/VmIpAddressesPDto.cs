using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VmIpAddressesPDto
    {
        [DataMember]
        public string VirtualMachineGuid { get; set; }

        [DataMember]
        public List<VMIPAddressPDto> IpAddresses { get; set; }
    }
}
