using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365OrganizationListPDto
    {
        [DataMember]
        public List<Office365OrganizationPDto> Customers { get; set; }
    }
}
