using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeSettingsPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }
    }
}
