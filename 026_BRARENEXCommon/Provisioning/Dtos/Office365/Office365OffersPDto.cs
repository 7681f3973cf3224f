using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365OffersPDto
    {
        [DataMember]
        public List<Office365OfferPDto> Offers { get; set; }
    }
}
