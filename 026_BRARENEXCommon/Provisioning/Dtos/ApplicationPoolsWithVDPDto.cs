using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ApplicationPoolsWithVDPDto
    {
        [DataMember]
        public System.Collections.Generic.List<ApplicationPoolWithVDPDto> ApplicationPools { get; set; }
    }
}
