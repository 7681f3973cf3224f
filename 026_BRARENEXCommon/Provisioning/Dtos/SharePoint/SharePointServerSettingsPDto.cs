using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// The SharePoint farm the agent works on (its host) and the account it works as.
    /// </summary>
    [DataContract]
    public class SharePointServerSettingsPDto : StatusPDto
    {
        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }
    }
}
