using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// A partner domain federated with the deployment: the domain, its access proxy's FQDN and port.
    /// </summary>
    [DataContract]
    public class SkypeFederatedDomainPDto : SkypeServerSettingsPDto
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string ProxyFQDN { get; set; }

        [DataMember]
        public int? Port { get; set; }
    }
}
