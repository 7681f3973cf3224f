using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// An organization on the Exchange server, by its name.
    /// </summary>
    [DataContract]
    public class OrganizationPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }
    }
}
