using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The mailboxes an organization holds on the server.
    /// </summary>
    [DataContract]
    public class ExchangeSyncMailboxesListPDto
    {
        [DataMember]
        public List<ExchangeMailboxSettingsPDto> Mailboxes { get; set; }
    }
}
