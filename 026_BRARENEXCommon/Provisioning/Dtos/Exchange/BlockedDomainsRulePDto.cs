using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The transport rule of an organization that rejects mail from the blocked domains.
    /// </summary>
    [DataContract]
    public class BlockedDomainsRulePDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string RuleName { get; set; }

        [DataMember]
        public string SentToScope { get; set; }

        [DataMember]
        public string FromAddressMatchesPatterns { get; set; }

        [DataMember]
        public string RejectMessageReasonText { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
