using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A user account of an organizational unit.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryUserPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string SamAccountName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }
    }
}
