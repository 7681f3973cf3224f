using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    /// <summary>
    /// An offer of the partner's catalogue (Office365OffersPDto).
    /// </summary>
    [DataContract]
    public class Office365OfferPDto
    {
        [DataMember]
        public string OfferId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public List<string> SupportedBillingCycles { get; set; }

        [DataMember]
        public int MaxQuantity { get; set; }

        [DataMember]
        public bool IsUsageBased { get; set; }
    }
}
