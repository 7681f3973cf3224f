using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualSwitchListPDto
    {
        [DataMember]
        public List<VirtualSwitch> VirtualSwitches { get; set; }
    }
}
