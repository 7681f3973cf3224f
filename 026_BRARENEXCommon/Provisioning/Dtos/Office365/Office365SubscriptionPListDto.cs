using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    /// <summary>
    /// Subscriptions ordered for (or added to) an Office 365 organization's tenant in one batch.
    /// </summary>
    [DataContract]
    public class Office365SubscriptionPListDto
    {
        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string TenantDomainName { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public List<Office365SubscriptionPDto> Value { get; set; }
    }
}
