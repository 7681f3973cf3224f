using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A group's members and its manager.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryGroupMembersPDto
    {
        [DataMember]
        public List<string> Members { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }
    }
}
