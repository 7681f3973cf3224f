using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The users of an organization's OU the panel does not hold yet.
    /// </summary>
    [DataContract]
    public class ExistingUsersPDto : ActiveDirectoryOrganizationPDto
    {
        [DataMember]
        public List<string> KnownUserPrincipalNames { get; set; }
    }
}
