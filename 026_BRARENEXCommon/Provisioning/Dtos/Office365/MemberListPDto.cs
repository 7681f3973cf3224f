using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class MemberListPDto
    {
        /// <summary>
        /// The members' addresses.
        /// </summary>
        [DataMember]
        public List<string> Members { get; set; }
    }
}
