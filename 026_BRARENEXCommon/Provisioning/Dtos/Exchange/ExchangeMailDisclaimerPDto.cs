using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The disclaimer the transport rule of an organization adds to its mail.
    /// </summary>
    [DataContract]
    public class ExchangeMailDisclaimerPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string RecipientLocation { get; set; }

        [DataMember]
        public string DisclaimerText { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string FallbackAction { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }
    }
}
