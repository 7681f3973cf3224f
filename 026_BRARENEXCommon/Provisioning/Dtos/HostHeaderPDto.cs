using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class HostHeaderPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string HostHeaderName { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string WebserverConfigFile { get; set; }
    }
}
