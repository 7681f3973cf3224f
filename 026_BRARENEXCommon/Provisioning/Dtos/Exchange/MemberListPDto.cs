using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The members of a list (addresses).
    /// </summary>
    [DataContract]
    public class MemberListPDto
    {
        [DataMember]
        public List<string> Members { get; set; }
    }
}
