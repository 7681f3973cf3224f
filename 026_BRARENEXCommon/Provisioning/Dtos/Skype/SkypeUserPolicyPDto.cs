using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// A user policy (its type, e.g. Conferencing, and its identity) with the users granted it.
    /// </summary>
    [DataContract]
    public class SkypeUserPolicyPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PolicyType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<string> Users { get; set; }
    }
}
