using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ApplicationPoolWithVDPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string ApplicationPoolName { get; set; }

        [DataMember]
        public string VirtualDirectoryName { get; set; }
    }
}
