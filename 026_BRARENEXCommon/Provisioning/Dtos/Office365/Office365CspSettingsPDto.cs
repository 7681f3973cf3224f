using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365CspSettingsPDto
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string ApplicationSecret { get; set; }

        [DataMember]
        public string ApplicationDomain { get; set; }

        [DataMember]
        public string PartnerServiceApiRoot { get; set; }

        [DataMember]
        public string DomainSuffix { get; set; }
    }
}
