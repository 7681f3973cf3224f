using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// An accepted domain of an organization.
    /// </summary>
    [DataContract]
    public class ExchangeMailDomainPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string MailDomainName { get; set; }

        [DataMember]
        public string DomainType { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }
}
