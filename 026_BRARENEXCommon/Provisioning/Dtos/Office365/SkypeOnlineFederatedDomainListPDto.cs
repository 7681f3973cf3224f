using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineFederatedDomainListPDto
    {
        [DataMember]
        public List<string> FederatedDomains { get; set; }
    }
}
