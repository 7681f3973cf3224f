using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// A SIP domain of the deployment, with the meeting simple URL (https://host/domain) made for it.
    /// </summary>
    [DataContract]
    public class SkypeSipDomainPDto : SkypeServerSettingsPDto
    {
        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string SimpleUrl { get; set; }
    }
}
