using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlinePolicyListPDto
    {
        [DataMember]
        public List<SkypeOnlinePolicyPDto> Policies { get; set; }
    }
}
