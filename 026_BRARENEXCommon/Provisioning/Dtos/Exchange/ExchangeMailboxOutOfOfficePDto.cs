using System;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's automatic replies.
    /// </summary>
    [DataContract]
    public class ExchangeMailboxOutOfOfficePDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string AutoReplyState { get; set; }

        [DataMember]
        public string InternalMessage { get; set; }

        [DataMember]
        public string ExternalMessage { get; set; }

        [DataMember]
        public string ExternalAudience { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime EndTime { get; set; }
    }
}
