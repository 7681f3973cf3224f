using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Mailboxes to make at once, each with its outcome (StatusMessage empty when made).
    /// </summary>
    [DataContract]
    public class ExchangeBulkUserListPDto
    {
        [DataMember]
        public List<ExchangeMailboxSettingsPDto> Users { get; set; }

        [DataMember]
        public List<string> StatusMessages { get; set; }
    }
}
