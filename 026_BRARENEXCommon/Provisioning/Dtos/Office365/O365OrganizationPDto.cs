using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class O365OrganizationPDto
    {
        [DataMember]
        public string AdminPassword { get; set; }

        [DataMember]
        public string AdminUsername { get; set; }

        [DataMember]
        public string CustomerDomainName { get; set; }
    }
}
