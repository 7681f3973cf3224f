using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// An organization's organizational unit: its name, its distinguished name (OrganizationalUnit) and the UPN suffix of its users.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryOrganizationPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string DomainName { get; set; }
    }
}
