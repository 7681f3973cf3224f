using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The room and equipment mailboxes of an organization.
    /// </summary>
    [DataContract]
    public class ResourceMailboxListPDto
    {
        [DataMember]
        public List<ExchangeMailboxSettingsPDto> Mailboxes { get; set; }
    }
}
