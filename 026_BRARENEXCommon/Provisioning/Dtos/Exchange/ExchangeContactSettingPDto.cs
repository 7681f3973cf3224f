using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mail contact of an organization (PrimarySmtpAddress is its identity, ExternalEmailAddress where its mail goes); EmailAddress names an address an operation works on.
    /// </summary>
    [DataContract]
    public class ExchangeContactSettingPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string PrimarySmtpAddress { get; set; }

        [DataMember]
        public string ExternalEmailAddress { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }
    }
}
