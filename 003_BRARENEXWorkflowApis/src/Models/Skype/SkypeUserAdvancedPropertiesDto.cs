/*
 * Carries one Skype user's advanced settings as a status-bearing data object with no logic of its
 * own. These cover its line URI and telephony option, named policies, on/off features, and call
 * transfer and location policy switches. SkypeUserId is the only member marked required. The
 * organization, server role, owner and API user ids are marked IgnoreDataMember, so serializers
 * that honour that attribute neither read nor write them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserAdvancedPropertiesDto : StatusDto
    {
        /// <summary>
        /// Because an int can never be null, Required is met even by 0, so a request that leaves
        /// out SkypeUserId still passes validation with an id of 0.
        /// </summary>
        [Required]
        public int SkypeUserId { get; set; }
        public string SkypeUserName { get; set; }
        /// <summary>
        /// This and the three ids below are kept out of serialized payloads, so a caller cannot set
        /// them through the request body and a response does not expose them.
        /// </summary>
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        public int LineURIId { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string TelephonyOption { get; set; }
        public string LineServerUri { get; set; }
        public string LineUri { get; set; }
        public string VoicePolicy { get; set; }
        public string DialPlan { get; set; }
        public string MeetingPolicy { get; set; }
        public string MeetingPolicyDetails { get; set; }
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
        /// These flags are plain non-nullable Booleans, so a flag missing from a payload reads as
        /// false rather than as "unchanged".
        /// </summary>
        public Boolean FederationEnabled { get; set; }
        public Boolean RemoteUserAccess { get; set; }
        public Boolean PublicImConnectivity { get; set; }
        public Boolean EnhancedPresence { get; set; }
        public Boolean ArchiveInternalMessages { get; set; }
        public Boolean ArchiveFederatedMessages { get; set; }
        public Boolean AnonymousRecipients { get; set; }
        public Boolean PbxIntegrationEnabled { get; set; }

        /// <summary>
        /// The user's advanced settings as the Skype user transaction reads them.
        /// </summary>
        public int InvalidationTime { get; set; }
        public string MailAddressS { get; set; }
        public string VoiceRoutingPolicy { get; set; }
        public string ImpersonatationPolicy { get; set; }

        /// <summary>
        /// The user's call transfer and location policy settings as the route reads and changes them.
        /// </summary>
        public bool InBoundBlindTransferEnabled { get; set; }
        public bool InBoundConsultativeTransferEnabled { get; set; }
        public bool OutBoundBlindTransferEnabled { get; set; }
        public bool OutBoundConsultativeTransferEnabled { get; set; }
        public bool BusyOnBusyEnabled { get; set; }
        public bool LocationPolicyDisableCallForward { get; set; }
        public bool LocationPolicyDisableCallGroupRing { get; set; }
        public bool LocationPolicyDisableDelegation { get; set; }
        public bool LocationPolicyDisablePstnReRouting { get; set; }
        public bool LocationPolicyOptimizeDeviceDialing { get; set; }
        /// <summary>
        /// Unlike the location flags around it, this setting is a string, so it stays null when it
        /// is not given.
        /// </summary>
        public string LocationPolicyVideoPortalMode { get; set; }
        public bool EnableBDIAlert { get; set; }
    }
}
