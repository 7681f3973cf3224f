using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeGroupSettingPDto
    {
        /// <summary>
        /// The partner account and the customer (tenant) the list is kept in.
        /// </summary>
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }
        [DataMember]
        public string CustomerId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Alias { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        /// <summary>
        /// The list's address: it names the list in its tenant.
        /// </summary>
        [DataMember]
        public string PrimarySmtpAddress { get; set; }
        /// <summary>
        /// An address added to, removed from or made primary of the list.
        /// </summary>
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public string Member { get; set; }
        [DataMember]
        public string ManagedBy { get; set; }
        /// <summary>
        /// The list's object id in its tenant (as the tenant answers it).
        /// </summary>
        [DataMember]
        public string Identity { get; set; }
    }
}
