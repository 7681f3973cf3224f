using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Groups every policy category a user can be given. Each list is a public field with no
    /// initializer, so any category not filled in is null rather than empty.
    /// </summary>
    public class SkypeUserPoliciesListDto : StatusDto
    {
        /// <summary>
        /// The conferencing policies.
        /// </summary>
        public List<SkypeUserPolicyDto> ConferencingPolicies;

        /// <summary>
        /// The client version policies.
        /// </summary>
        public List<SkypeUserPolicyDto> ClientVersionPolicies;

        /// <summary>
        /// The pin policies.
        /// </summary>
        public List<SkypeUserPolicyDto> PinPolicies;

        /// <summary>
        /// The external access policies.
        /// </summary>
        public List<SkypeUserPolicyDto> ExternalAccessPolicies;

        /// <summary>
        /// The archiving policies.
        /// </summary>
        public List<SkypeUserPolicyDto> ArchivingPolicies;

        /// <summary>
        /// The location policies.
        /// </summary>
        public List<SkypeUserPolicyDto> LocationPolicies;

        /// <summary>
        /// The mobility policies.
        /// </summary>
        public List<SkypeUserPolicyDto> MobilityPolicies;

        /// <summary>
        /// The persistent chat policies.
        /// </summary>
        public List<SkypeUserPolicyDto> PersistentChatPolicies;

        /// <summary>
        /// The client policies.
        /// </summary>
        public List<SkypeUserPolicyDto> ClientPolicies;

        /// <summary>
        /// The voice policies.
        /// </summary>
        public List<SkypeUserPolicyDto> VoicePolicies;

        /// <summary>
        /// The dial in policies.
        /// </summary>
        public List<SkypeUserPolicyDto> DialInPolicies;

        /// <summary>
        /// The policies of every type.
        /// </summary>
        public List<SkypeUserPolicyDto> SkypeUserPolicies { get; set; }
    }
}
