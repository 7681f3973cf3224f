using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365UserLicencesPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public List<string> AddSubscriptionIds { get; set; }

        [DataMember]
        public List<string> RemoveSubscriptionIds { get; set; }
    }
}
