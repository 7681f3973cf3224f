using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365PartnerListPDto
    {
        [DataMember]
        public List<Office365PartnerMpnProfile> Partners { get; set; }
    }
}
