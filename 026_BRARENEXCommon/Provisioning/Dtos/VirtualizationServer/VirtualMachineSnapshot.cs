using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineSnapshot
    {
        [DataMember]
        public string SnapshotId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime Created { get; set; }
    }
}
