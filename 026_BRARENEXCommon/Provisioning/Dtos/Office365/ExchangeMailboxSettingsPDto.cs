using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeMailboxSettingsPDto
    {
        /// <summary>
        /// The tenant (the partner account and the customer id) and the mailbox: its name, display name, primary
        /// address, who manages it and, for a resource mailbox, Room or Equipment.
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
        public string EmailAddress { get; set; }

        [DataMember]
        public string ManagedBy { get; set; }

        [DataMember]
        public string ResourceType { get; set; }
    }
}
