using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The users given rights on a public folder, each with its access rights.
    /// </summary>
    [DataContract]
    public class ExchangePFUsersListPDto
    {
        [DataMember]
        public Dictionary<string, string> Users { get; set; }
    }
}
