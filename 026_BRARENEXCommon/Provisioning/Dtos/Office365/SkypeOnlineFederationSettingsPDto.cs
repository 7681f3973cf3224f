using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineFederationSettingsPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public bool AllowFederatedUsers { get; set; }

        [DataMember]
        public bool AllowPublicUsers { get; set; }
    }
}
