/*
 * Carries one Skype for Business user between callers and the workflow back end as a flat set of
 * settable properties with no behavior of its own. Validation comes only from the DataAnnotations
 * attributes on SkypeUserName, SIPDomainId and TelephonyOption. Two members are marked to be
 * skipped by data-contract serialization. The members fall into four groups: the record's identity
 * and audit fields, its telephony and policy settings, the provisioning view of the account, and
 * the nullable routing options. Similarly named members, such as SIPDomainId and SipDomainId, are
 * kept as separate properties.
 */
using System;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserDto : StatusDto
    {
        /// <summary>
        /// The account type of an online user (UserAccountType).
        /// </summary>
        public const int SkypeUserTypeOnline = Constants.SkypeUserType.Online;

        public int SkypeUserId { get; set; }

        /// <summary>
        /// Required rejects null, empty and, by default, whitespace-only strings, so a user name
        /// needs at least one visible character to validate.
        /// </summary>
        [Required]
        public string SkypeUserName { get; set; }

        public int OrganizationId { get; set; }

        public int ServerRoleId { get; set; }

        public string SIPAddress { get; set; }

        /// <summary>
        /// An int can never be null, so Required always passes here, even for the default 0; a
        /// missing domain shows up as 0 rather than as a validation error. C# treats this and the
        /// nullable SipDomainId further down as different properties because their names differ in
        /// case.
        /// </summary>
        [Required]
        public int SIPDomainId { get; set; }

        public string SIPDomainName { get; set; }

        public string UserServerPool { get; set; }

        public bool IsDisabled { get; set; }

        public int LineURIId { get; set; }

        /// <summary>
        /// Held as a string, unlike OrganizationObjectGuid, so an unset value stays null.
        /// </summary>
        public string GUID { get; set; }

        public string DisplayName { get; set; }

        public string SipAddressType { get; set; }

        public string Password { get; set; }

        public bool EnterpriseVoiceEnabled { get; set; }

        public bool RemoteCallControlEnabled { get; set; }

        public bool RemoteCallControlOnly { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this report out of serializers that honor the attribute, such as
        /// DataContractSerializer, so it is neither written nor read over such a channel.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        public int OwnerId { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// These audit ids are plain ints, so an unset one reads as 0.
        /// </summary>
        public int AddedBy { get; set; }

        public int ModifiedBy { get; set; }

        public int DeletedBy { get; set; }

        public UserGeneralProfileDto GeneralProfile { get; set; }

        public string OrganizationName { get; set; }

        /// <summary>
        /// Also skipped by data-contract serialization, so a value a client sends is not read into
        /// it by such a serializer and it has to be set in code.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// The initializer runs on construction, so a caller that omits this field still passes
        /// Required with NoTelephony; only an explicit null or blank value fails.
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

        /// <summary>
        /// The user's account as the Skype user transaction provisions it: its server, endpoint type, the names and flags sent to the pool, and its policies.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so null means no server is set, unlike the plain int ids above that fall back
        /// to 0.
        /// </summary>
        public int? ServerId { get; set; }
        public string ServerName { get; set; }
        public string ServerType { get; set; }
        public string ServerVersion { get; set; }
        public string EndPointType { get; set; }
        /// <summary>
        /// Compare this with SkypeUserTypeOnline to test for an online account; IsOnlineUser on the
        /// next line is a separate flag that nothing here keeps in step.
        /// </summary>
        public int UserAccountType { get; set; }
        public bool IsOnlineUser { get; set; }
        public bool IsActive { get; set; }
        public bool IsBulkPosted { get; set; }
        /// <summary>
        /// A Guid struct, so an unset value is Guid.Empty rather than null.
        /// </summary>
        public Guid OrganizationObjectGuid { get; set; }
        public string SipDomain { get; set; }
        public string PrimarySipAddress { get; set; }
        public string UserPrincipalName { get; set; }
        public string UserAccountName { get; set; }
        public string LoginName { get; set; }
        public string SimpleName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string FriendlyName { get; set; }
        public string Number { get; set; }
        public string Uri { get; set; }
        public string AdDn { get; set; }
        public string EmailAddresses { get; set; }
        public string ProxyAddresses { get; set; }
        public bool BlockExternalChats { get; set; }
        public bool BlockExternalFileTransfers { get; set; }
        public bool BlockExternalMessages { get; set; }
        public bool BlockExternalVideoConferencing { get; set; }
        public bool BlockPublicCalls { get; set; }
        public bool BlockRemoteDesktopSharing { get; set; }
        public bool BlockIncomingVideo { get; set; }
        public bool Hosted { get; set; }
        public string HostedVoiceMail { get; set; }
        public string IpPhonePolicy { get; set; }
        public bool IpPhone { get; set; }
        public int MaxNumberOfContacts { get; set; }
        public bool McxApiSupported { get; set; }
        public bool McxServiceSupported { get; set; }
        public bool MustChangePassword { get; set; }
        public string TenantDialPlan { get; set; }
        public string TimeZone { get; set; }
        public string ImpersonatationPolicy { get; set; }
        public string CsCpsPolicyUserType { get; set; }
        public string CsCpsPolicyConfigurationScope { get; set; }
        public bool ExPolicyEnabled { get; set; }
        public string ExPolicyBypassId { get; set; }
        public string ExPolicyEffectPolicy { get; set; }
        public string ExPolicyGpoName { get; set; }
        public string ExPolicyType { get; set; }
        public string LyncUserPerDirectorySearchSetting { get; set; }
        public bool LyncExchangeArchivingPolicyIsDefault { get; set; }
        public string LyncUserExchangeArchivingPolicy { get; set; }
        public bool LyncPresencePolicyIsDefault { get; set; }
        public string LyncUserPresencePolicy { get; set; }
        public string LyncPrivacyMode { get; set; }
        public string LyncUserDisplayPhoneNumber { get; set; }
        public bool LyncEnterpriseVoiceListenIPV6 { get; set; }
        /// <summary>
        /// Null when no time has been recorded.
        /// </summary>
        public DateTime? LastSynccsOnlineMceTime { get; set; }
        public int MCXSMSPolicyDefault { get; set; }
        public string MCXSMSPolicyId { get; set; }
        /// <summary>
        /// A nested object that stays null until it is assigned, so readers check it before
        /// reaching into it.
        /// </summary>
        public SkypeUserEndpointsDto UserPoolProvisioningEndpoints { get; set; }

        /// <summary>
        /// How the user is to be enabled (the back end's route): its SIP domain and pool, whether another SIP service is used (its provider, registered beforehand), its Teams user type and bot, and whether the route provisions it (it does unless told false).
        /// </summary>
        public int? SipDomainId { get; set; }
        public int? PoolId { get; set; }
        /// <summary>
        /// These nullable bools have three states, so code reading them has to treat null apart
        /// from false.
        /// </summary>
        public bool? IsAnyOtherSipBeingUsed { get; set; }
        public string SipProviderName { get; set; }
        public bool? PreliminaryRegister { get; set; }
        /// <summary>
        /// A plain int, so an unset Teams user type reads as 0 rather than as absent, unlike the
        /// nullable route members around it.
        /// </summary>
        public int TeamsUserType { get; set; }
        public string BotId { get; set; }
        public bool? ProvisionUser { get; set; }
    }
}
