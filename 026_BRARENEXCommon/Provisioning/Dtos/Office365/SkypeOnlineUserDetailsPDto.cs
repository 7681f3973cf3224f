using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineUserDetailsPDto
    {
        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string SipAddress { get; set; }

        [DataMember]
        public bool AudioVideoDisabled { get; set; }

        [DataMember]
        public string VoicePolicy { get; set; }

        [DataMember]
        public string DialPlan { get; set; }

        [DataMember]
        public string ConferencingPolicy { get; set; }

        [DataMember]
        public string ExternalAccessPolicy { get; set; }

        [DataMember]
        public string ArchivingPolicy { get; set; }

        [DataMember]
        public string LocationPolicy { get; set; }

        [DataMember]
        public string ClientPolicy { get; set; }

        [DataMember]
        public string MobilityPolicy { get; set; }
    }
}
