using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's statistics (sizes in MB).
    /// </summary>
    [DataContract]
    public class ExchangeMailboxStatsPDto
    {
        [DataMember]
        public long ItemCount { get; set; }

        [DataMember]
        public long TotalItemSize { get; set; }

        [DataMember]
        public long DeletedItemCount { get; set; }

        [DataMember]
        public long TotalDeletedItemSize { get; set; }

        [DataMember]
        public string LastLogonTime { get; set; }

        [DataMember]
        public string LastLogoffTime { get; set; }

        [DataMember]
        public string Database { get; set; }

        [DataMember]
        public string StorageLimitStatus { get; set; }
    }
}
