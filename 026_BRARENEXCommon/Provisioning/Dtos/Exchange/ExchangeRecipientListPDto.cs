using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Recipients by address, each with its display name.
    /// </summary>
    [DataContract]
    public class ExchangeRecipientListPDto
    {
        [DataMember]
        public Dictionary<string, string> Recipients { get; set; }
    }
}
