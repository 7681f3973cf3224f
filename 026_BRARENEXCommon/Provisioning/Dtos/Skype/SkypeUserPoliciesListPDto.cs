using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The user policies of the Skype for Business deployment, each with the users granted it.
    /// </summary>
    [DataContract]
    public class SkypeUserPoliciesListPDto : StatusPDto
    {
        [DataMember]
        public List<SkypeUserPolicyPDto> Policies { get; set; }
    }
}
