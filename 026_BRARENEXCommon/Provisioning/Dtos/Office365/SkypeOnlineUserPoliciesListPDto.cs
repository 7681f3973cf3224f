using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineUserPoliciesListPDto
    {
        [DataMember]
        public SkypeOnlinePolicyListPDto VoicePolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto DialPlanPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto ConferencingPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto ExternalAccessPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto ArchivingPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto LocationPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto ClientPolicies { get; set; }

        [DataMember]
        public SkypeOnlinePolicyListPDto MobilityPolicies { get; set; }
    }
}
