using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The policies to grant a user, by user name; one policy of a type replaces the user's former one.
    /// </summary>
    [DataContract]
    public class SkypeUserPolicySettingsPDto
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public List<SkypeUserPolicyPDto> Policies { get; set; }
    }
}
