using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangePFSettingPDto
    {
        /// <summary>
        /// The tenant (the partner account and the customer id) and the folder: its name, display name, path (its
        /// identity, "\\Name") and, mail-enabled, its address.
        /// </summary>
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }
    }
}
