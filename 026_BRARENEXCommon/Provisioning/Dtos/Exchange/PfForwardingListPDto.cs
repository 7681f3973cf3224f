using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Where a public folder forwards its mail.
    /// </summary>
    [DataContract]
    public class PfForwardingListPDto
    {
        [DataMember]
        public string ForwardingAddress { get; set; }

        [DataMember]
        public bool DeliverToMailboxAndForward { get; set; }
    }
}
