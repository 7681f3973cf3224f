using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeMailDomainPDto
    {
        /// <summary>The tenant's partner account.</summary>
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        /// <summary>The tenant (its customer id) the domain is added to.</summary>
        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string MailDomainName { get; set; }

        /// <summary>The TXT record whose presence in the domain's DNS proves the tenant holds it.</summary>
        [DataMember]
        public string DnsTxtRecord { get; set; }

        [DataMember]
        public bool IsVerified { get; set; }
    }
}
