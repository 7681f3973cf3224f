using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365SubscriptionPDto
    {
        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string TenantDomainName { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        [DataMember]
        public string SubscriptionMSOLId { get; set; }

        [DataMember]
        public int ResourceId { get; set; }
    }
}
