using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The objects under an OU whose property has a value.
    /// </summary>
    [DataContract]
    public class ActiveDirectorySearchPDto : ActiveDirectorySettingsPDto
    {
        [DataMember]
        public string OrganizationalUnit { get; set; }

        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public string PropertyValue { get; set; }
    }
}
