using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeContactSettingPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ExternalEmailAddress { get; set; }
    }
}
