using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Record for creating and editing a hosted messaging user, with address, owning organization,
    /// telephony choice, policies, feature switches and audit fields.
    /// </summary>
    public class SkypeUserDto : StatusDto
    {
        public int SkypeUserId { get; set; }

        [Required]
        public string SkypeUserName { get; set; }

        public int OrganizationId { get; set; }

        public int ServerRoleId { get; set; }

        public string SIPAddress { get; set; }

        /// <summary>
        /// [Required] on a non-nullable int never fails, because an omitted value binds as 0.
        /// </summary>
        [Required]
        public int SIPDomainId { get; set; }

        public string SIPDomainName { get; set; }

        public string UserServerPool { get; set; }

        public bool IsDisabled { get; set; }

        public int LineURIId { get; set; }

        public string GUID { get; set; }

        public string DisplayName { get; set; }

        public string SipAddressType { get; set; }

        /// <summary>
        /// This record carries the account password, so avoid logging or echoing it.
        /// </summary>
        public string Password { get; set; }

        public bool EnterpriseVoiceEnabled { get; set; }

        public bool RemoteCallControlEnabled { get; set; }

        public bool RemoteCallControlOnly { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so a client can neither send nor receive the
        /// quota-violation report through this record.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        public int OwnerId { get; set; }

        public bool IsDeleted { get; set; }

        public int AddedBy { get; set; }

        public int ModifiedBy { get; set; }

        public int DeletedBy { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }

        public string OrganizationName { get; set; }

        /// <summary>
        /// The caller's identity is kept out of serialized input and output, so a request body
        /// cannot supply it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Defaults to "NoTelephony", so [Required] passes even when the client leaves the field
        /// out.
        /// </summary>
        [Required]
        public string TelephonyOption { get; set; } = "NoTelephony";
   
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

        public bool FederationEnabled { get; set; }

        public bool RemoteUserAccess { get; set; }

        public bool PublicImConnectivity { get; set; }

        public bool EnhancedPresence { get; set; }

        public bool ArchiveInternalMessages { get; set; }

        public bool ArchiveFederatedMessages { get; set; }

        public bool AnonymousRecipients { get; set; }

        public bool PbxIntegrationEnabled { get; set; }
    }
}
