using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The policies chosen for one user, each held as a policy name.
    /// </summary>
    public class SkypeUserPolicySettingsDto : StatusDto
    {
        public int SkypeUserId { get; set; }
        public string TelephonyOption { get; set; }
        public string DialPlan { get; set; }
        public string VoicePolicy { get; set; }
        public string MeetingPolicy { get; set; }
        public string ConferencingPolicy { get; set; }
        public string ClientVersionPolicy { get; set; }
        public string PinPolicy { get; set; }
        public string ExternalAccessPolicy { get; set; }
        public string ArchivingPolicy { get; set; }
        public string LocationPolicy { get; set; }
        public string MobilityPolicy { get; set; }
        public string ClientPolicy { get; set; }
        public string PersistentChatPolicy { get; set; }
        /// <summary>
        /// Holds both the line URI text and its id, so the two must be set together.
        /// </summary>
        public string LineUri { get; set; }
        public int LineURIId { get; set; }

        /// <summary>
        /// The user (its service id) and the policies the Skype user transaction sets on it.
        /// </summary>
        public int ServiceId { get; set; }
        public string LyncUserPerDialPlanSetting { get; set; }
        public string CpsPolicyUserType { get; set; }
        public string CpsPolicyConfigurationScope { get; set; }
        public string IpPhonePolicy { get; set; }
        public string ExcPolicyBypassId { get; set; }
        public string ExcPolicyEffectPolicy { get; set; }
        public bool ExcPolicyEnabled { get; set; }
        public string ExcPolicyGpoName { get; set; }
        public string ExcPolicyType { get; set; }
        public bool? MCXSMSPolicyDefault { get; set; }
        public string MCXSMSPolicyId { get; set; }
        public string CoexMode { get; set; }
        public int ApplicablePolicyForExc { get; set; }

        /// <summary>
        /// The conferencing, voicemail, video interop and unified messaging policies the route sets.
        /// </summary>
        public string ConferenceDialInPolicy { get; set; }
        public bool GeographicallyRedundantVoicemailEnabled { get; set; }
        public string VideoInteropServicePolicy { get; set; }
        public bool SfbExchUnifiedMessaging { get; set; }
    }
}
