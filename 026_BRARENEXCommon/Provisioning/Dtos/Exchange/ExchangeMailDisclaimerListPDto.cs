using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The disclaimers of an organization.
    /// </summary>
    [DataContract]
    public class ExchangeMailDisclaimerListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<ExchangeMailDisclaimerPDto> Disclaimers { get; set; }
    }
}
