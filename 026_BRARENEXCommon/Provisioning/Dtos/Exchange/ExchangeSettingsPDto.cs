using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The Exchange server of a role: its domain controller, the account it is reached with and the root OU the organizations go under.
    /// </summary>
    [DataContract]
    public class ExchangeSettingsPDto
    {
        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string DomainController { get; set; }

        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }

        [DataMember]
        public string RootOU { get; set; }
    }
}
