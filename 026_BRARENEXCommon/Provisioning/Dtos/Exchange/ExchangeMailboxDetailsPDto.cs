using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's identity and whether it is disabled.
    /// </summary>
    [DataContract]
    public class ExchangeMailboxDetailsPDto : StatusPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }
    }
}
