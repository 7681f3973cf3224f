using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A group whose members are asked for.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryGroupMemberInputPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string GroupDistinguishedName { get; set; }
    }
}
