using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// An ActiveSync mailbox policy of an Exchange server, by its name.
    /// </summary>
    [DataContract]
    public class ActiveSyncPolicySettingPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string PolicyName { get; set; }
    }
}
