using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualizationServerPDto
    {
        [DataMember]
        public int ServerId { get; set; }

        [DataMember]
        public string ServerIp { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string AuthUser { get; set; }

        [DataMember]
        public string AuthPass { get; set; }
    }
}
