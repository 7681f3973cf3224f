using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The domain controller of an Active Directory role, the account it is reached with and the root OU the panel's organizations go under.
    /// </summary>
    [DataContract]
    public class ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string DomainController { get; set; }

        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public string AdminPassword { get; set; }

        [DataMember]
        public string RootOU { get; set; }
    }
}
