using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365SubscriptionStatusPDto
    {
        [DataMember]
        public int CardStatus { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string TenantDomainName { get; set; }

        [DataMember]
        public string SubscriptionMSOLId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
