using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachinePDto
    {
        [DataMember]
        public int VirtualServerId { get; set; }

        [DataMember]
        public string VmOSTemplateImageFileName { get; set; }
    }
}
