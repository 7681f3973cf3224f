using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The delegates of a room or equipment mailbox (addresses and display names).
    /// </summary>
    [DataContract]
    public class ResourceDelegateListPDto
    {
        [DataMember]
        public Dictionary<string, string> Delegates { get; set; }
    }
}
