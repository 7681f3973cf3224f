using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The mailbox databases of an Exchange server.
    /// </summary>
    [DataContract]
    public class ExchangeDatabaseListPDto
    {
        [DataMember]
        public List<string> Databases { get; set; }
    }
}
