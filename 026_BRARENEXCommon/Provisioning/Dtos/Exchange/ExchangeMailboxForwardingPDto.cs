using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Where a mailbox or public folder forwards its mail.
    /// </summary>
    [DataContract]
    public class ExchangeMailboxForwardingPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string ForwardingAddress { get; set; }

        [DataMember]
        public bool DeliverToMailboxAndForward { get; set; }
    }
}
