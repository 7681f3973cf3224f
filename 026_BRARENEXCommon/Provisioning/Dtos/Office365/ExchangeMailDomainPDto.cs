using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeMailDomainPDto
    {
        /// <summary>The tenant's partner account.</summary>
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string MailDomainName { get; set; }
    }
}
