using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlinePushNotificationConfigPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public bool EnableApplePushNotificationService { get; set; }

        [DataMember]
        public bool EnableMicrosoftPushNotificationService { get; set; }
    }
}
