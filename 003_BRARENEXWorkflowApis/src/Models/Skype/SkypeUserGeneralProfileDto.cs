using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserGeneralProfileDto : StatusDto
    {
        public int SkypeUserId { get; set; }
        public string SkypeUserName { get; set; }
        /// <summary>
        /// Server role and organization stay out of serialized output; only the user id, name and
        /// profile are exchanged.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }

        /// <summary>
        /// The user (its service id) and the profile settings the Skype user transaction reads and changes.
        /// </summary>
        public int ServiceId { get; set; }
        public string Directorysearch { get; set; }
        public string VoiceMail { get; set; }
        public string PrivacyMode { get; set; }
        public string DisplayPhoneNumber { get; set; }
        public string LineServerUrl { get; set; }
        public string IpPolicyName { get; set; }
        public string VoicePolicy { get; set; }

        /// <summary>
        /// The user's general profile as the route reads and changes it.
        /// </summary>
        public string UserName { get; set; }
        public string UserPrincipalName { get; set; }
        public string DisplayName { get; set; }
        public string InvitationEmailId { get; set; }
        public bool UseCommonDisplayNumber { get; set; }
        public bool EnterpriseVoiceEnabled { get; set; }
        public string AccountLocation { get; set; }
        public string CountryAbbr { get; set; }
        public string UrgentCallingSite { get; set; }
    }
}
