using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class VirtualMachineThumbnailPDto
    {
        [DataMember]
        public string Thumbnail { get; set; }
    }
}
