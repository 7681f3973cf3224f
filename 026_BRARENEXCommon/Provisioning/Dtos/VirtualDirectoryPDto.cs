using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class VirtualDirectoryPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string VirtualDirectoryName { get; set; }

        [DataMember]
        public string VirDirectoryRootPath { get; set; }

        [DataMember]
        public string ApplicationPoolName { get; set; }

        [DataMember]
        public bool Exists { get; set; }
    }
}
