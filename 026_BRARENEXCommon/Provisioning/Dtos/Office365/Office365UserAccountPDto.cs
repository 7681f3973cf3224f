using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365UserAccountPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string UsageLocation { get; set; }

        [DataMember]
        public List<string> SubscriptionIds { get; set; }
    }
}
