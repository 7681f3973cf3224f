using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A user, contact or group of an organizational unit (ObjectClass "user", "contact" or "group").
    /// </summary>
    [DataContract]
    public class ActiveDirectoryObjectPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string ObjectClass { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }

        [DataMember]
        public string Guid { get; set; }

        [DataMember]
        public bool IsSecurityGroup { get; set; }
    }
}
