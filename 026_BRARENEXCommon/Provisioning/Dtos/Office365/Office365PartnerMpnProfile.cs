using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365PartnerMpnProfile
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string MpnId { get; set; }

        [DataMember]
        public string PartnerName { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string RelationshipType { get; set; }

        [DataMember]
        public string State { get; set; }
    }
}
