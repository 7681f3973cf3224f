using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The members a group is to have (distinguished names or addresses).
    /// </summary>
    [DataContract]
    public class ActiveDirectoryGroupUpdatePDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string GroupDistinguishedName { get; set; }

        [DataMember]
        public List<string> Members { get; set; }
    }
}
