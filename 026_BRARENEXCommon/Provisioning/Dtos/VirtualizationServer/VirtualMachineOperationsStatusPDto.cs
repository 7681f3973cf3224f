using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineOperationsStatusPDto
    {
        [DataMember]
        public bool IsSucceed { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public string VirtualMachineGuid { get; set; }

        [DataMember]
        public string VmStatus { get; set; }
    }
}
