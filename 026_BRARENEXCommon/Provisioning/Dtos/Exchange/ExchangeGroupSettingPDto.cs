using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A distribution list of an organization (PrimarySmtpAddress is its identity); Member and EmailAddress name one member or address an operation works on.
    /// </summary>
    [DataContract]
    public class ExchangeGroupSettingPDto : ExchangeSettingsPDto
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
        public string EmailAddress { get; set; }

        [DataMember]
        public string Member { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }

        [DataMember]
        public string GroupType { get; set; }
    }
}
