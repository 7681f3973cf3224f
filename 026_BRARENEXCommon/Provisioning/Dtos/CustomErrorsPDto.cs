using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class CustomErrorsPDto
    {
        [DataMember]
        public System.Collections.Generic.List<CustomErrorPDto> CustomErrors { get; set; }
    }
}
