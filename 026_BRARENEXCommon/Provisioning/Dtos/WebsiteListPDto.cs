using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class WebsiteListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<WebsitePDto> Websites { get; set; }
    }
}
