using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A mailbox's archives.
    /// </summary>
    [DataContract]
    public class ExchangeArchiveMailboxListPDto
    {
        [DataMember]
        public List<ExchangeArchiveMailboxPDto> ArchiveMailboxes { get; set; }
    }
}
