using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Whether a mailbox may use ActiveSync and the policy it follows.
    /// </summary>
    [DataContract]
    public class MailboxActiveSyncSettingsPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public bool ActiveSyncEnabled { get; set; }

        [DataMember]
        public string ActiveSyncPolicy { get; set; }
    }
}
