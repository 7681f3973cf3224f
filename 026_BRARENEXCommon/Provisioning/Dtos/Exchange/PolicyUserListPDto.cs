using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The users a booking policy names (addresses and display names).
    /// </summary>
    [DataContract]
    public class PolicyUserListPDto
    {
        [DataMember]
        public Dictionary<string, string> Users { get; set; }
    }
}
