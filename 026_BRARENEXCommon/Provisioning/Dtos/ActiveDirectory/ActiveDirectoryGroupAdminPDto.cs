using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A group and the account that manages it.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryGroupAdminPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string GroupDistinguishedName { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }
    }
}
