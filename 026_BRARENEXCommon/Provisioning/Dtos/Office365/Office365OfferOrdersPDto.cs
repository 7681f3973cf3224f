using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365OfferOrdersPDto
    {
        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string TenantDomainName { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public List<Office365SubscriptionPDto> Subscriptions { get; set; }
    }
}
