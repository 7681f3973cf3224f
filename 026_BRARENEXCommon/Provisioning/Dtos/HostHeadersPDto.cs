using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class HostHeadersPDto
    {
        [DataMember]
        public System.Collections.Generic.List<HostHeaderPDto> HostHeaders { get; set; }
    }
}
