using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The users given a permission on a mailbox or list, each with its auto-mapping flag ("true"/"false", or empty).
    /// </summary>
    [DataContract]
    public class ExchangePermissionUserListPDto
    {
        [DataMember]
        public Dictionary<string, string> Users { get; set; }
    }
}
