using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The Skype for Business deployment the agent works on (its front-end pool) and the account it works as.
    /// </summary>
    [DataContract]
    public class SkypeServerSettingsPDto : StatusPDto
    {
        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string ServerPool { get; set; }

        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }
    }
}
