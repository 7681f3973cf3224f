using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    /// <summary>
    /// A Skype Online policy of a tenant, by its name.
    /// </summary>
    [DataContract]
    public class SkypeOnlinePolicyPDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
