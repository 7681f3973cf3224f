using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class WebsiteExistencePDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public bool Exists { get; set; }
    }
}
