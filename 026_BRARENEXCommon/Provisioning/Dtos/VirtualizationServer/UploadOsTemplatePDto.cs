using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.VirtualizationServer
{
    [DataContract]
    public class UploadOsTemplatePDto
    {
        [DataMember]
        public string VhdPath { get; set; }

        [DataMember]
        public long Size { get; set; }
    }
}
