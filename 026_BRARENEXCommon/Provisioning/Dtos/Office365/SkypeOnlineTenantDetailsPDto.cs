using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineTenantDetailsPDto
    {
        [DataMember]
        public string TenantId { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ExperiencePolicy { get; set; }

        [DataMember]
        public bool IsMNC { get; set; }

        [DataMember]
        public string RegistrarPool { get; set; }
    }
}
