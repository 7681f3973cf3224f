using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's litigation hold.
    /// </summary>
    [DataContract]
    public class LitigationHoldSettingsPDto
    {
        [DataMember]
        public bool LitigationHoldEnabled { get; set; }

        [DataMember]
        public string LitigationHoldDuration { get; set; }

        [DataMember]
        public string RetentionComment { get; set; }

        [DataMember]
        public string RetentionUrl { get; set; }
    }
}
