using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SkypeOnlineUserPolicyPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        /// <summary>
        /// The policy granted; none puts the user back on the tenant's global policy.
        /// </summary>
        [DataMember]
        public string PolicyName { get; set; }
    }
}
