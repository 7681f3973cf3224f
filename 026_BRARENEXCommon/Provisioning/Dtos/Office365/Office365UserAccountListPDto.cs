using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365UserAccountListPDto
    {
        [DataMember]
        public List<Office365UserAccountPDto> Users { get; set; }
    }
}
