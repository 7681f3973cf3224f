using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlinePrivacyConfigPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public bool EnablePrivacyMode { get; set; }

        [DataMember]
        public bool AutoInitiateContacts { get; set; }

        [DataMember]
        public bool PublishLocationDataDefault { get; set; }

        [DataMember]
        public bool DisplayPublishedPhotoDefault { get; set; }
    }
}
