using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ServiceDetailDto
    {
        [DataMember]
        public string EndPoint { get; set; }

        [DataMember]
        public string HostAddress { get; set; }

        [DataMember]
        public string ServicePassword { get; set; }

        [DataMember]
        public string ServiceUrl { get; set; }

        [DataMember]
        public string ServiceUserName { get; set; }
    }
}
