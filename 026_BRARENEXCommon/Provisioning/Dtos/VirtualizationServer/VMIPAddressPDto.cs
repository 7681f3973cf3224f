using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VMIPAddressPDto
    {
        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public string SubnetMask { get; set; }

        [DataMember]
        public string Gateway { get; set; }

        [DataMember]
        public bool IsPublic { get; set; }
    }
}
