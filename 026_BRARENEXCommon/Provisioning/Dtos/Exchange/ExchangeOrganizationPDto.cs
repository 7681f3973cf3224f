using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// An organization (its organizational unit, OrganizationalUnit) with its default accepted domain and mailbox database.
    /// </summary>
    [DataContract]
    public class ExchangeOrganizationPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string MailDomainName { get; set; }

        [DataMember]
        public string MailboxDatabase { get; set; }
    }
}
