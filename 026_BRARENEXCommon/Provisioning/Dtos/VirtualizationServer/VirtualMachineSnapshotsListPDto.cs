using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineSnapshotsListPDto
    {
        [DataMember]
        public List<VirtualMachineSnapshot> Snapshots { get; set; }
    }
}
