using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class WebsiteStatePDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string State { get; set; }
    }
}
