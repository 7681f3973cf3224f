using System;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype user.
    /// </summary>
    public class SkypeUser : BusinessBaseObject
    {
        public int SkypeUserId { get; set; }

        public string SipAddress { get; set; }

        public int ServerRoleId { get; set; }

        #region Account

        /// <summary>
        /// The user's key as the Skype user transaction names it (its service id).
        /// </summary>
        [NotMapped]
        public int Id { get => SkypeUserId; set => SkypeUserId = value; }

        [NotMapped]
        public int ServiceId { get => SkypeUserId; set => SkypeUserId = value; }

        public int OrganizationId { get; set; }

        public Guid OrganizationObjectGuid { get; set; }

        public int UserPoolProvisioningEndpointsId { get; set; }

        public string DisplayName { get; set; }

        public string UserPrincipalName { get; set; }

        public string UserAccountName { get; set; }

        public string SimpleName { get; set; }

        public int UserAccountType { get; set; }

        public string EndPointType { get; set; }

        public bool IsOnlineUser { get; set; }

        public bool IsActive { get; set; }

        public string LineServerURI { get; set; }

        public int MaxNumberOfContacts { get; set; }

        public DateTime? LastSynccsOnlineMceTime { get; set; }

        public DateTime? InsertedDate { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public DateTime? PasswordUpdatedDate { get; set; }

        #endregion

        #region Policies

        public string VoicePolicy { get; set; }

        public string VoiceRoutingPolicy { get; set; }

        public string IpPhonePolicy { get; set; }

        public string CsCpsPolicyUserType { get; set; }

        public string CsCpsPolicyConfigurationScope { get; set; }

        public bool ExPolicyEnabled { get; set; }

        public string ExPolicyBypassId { get; set; }

        public string ExPolicyEffectPolicy { get; set; }

        public string ExPolicyGpoName { get; set; }

        public string ExPolicyType { get; set; }

        public string LyncUserPerDialPlanSetting { get; set; }

        public string LyncUserPerDirectorySearchSetting { get; set; }

        public bool LyncExchangeArchivingPolicyIsDefault { get; set; }

        public string LyncUserExchangeArchivingPolicy { get; set; }

        public bool LyncPresencePolicyIsDefault { get; set; }

        public string LyncUserPresencePolicy { get; set; }

        public string LyncPrivacyMode { get; set; }

        public string LyncUserDisplayPhoneNumber { get; set; }

        public bool LyncEnterpriseVoiceListenIPV6 { get; set; }

        public int MCXSMSPolicyDefault { get; set; }

        public string MCXSMSPolicyId { get; set; }

        public string CoexMode { get; set; }

        public string MailAddressS { get; set; }

        public string ExternalUserInvalidationTime { get; set; }

        public string ExternalUserImpersonatationPolicy { get; set; }

        #endregion

        #region Request

        public string ApiTransactionId { get; set; }

        public string ApiRequestedBy { get; set; }

        public int ApiRequestedByUserId { get; set; }

        public string ApiRequestedByClientId { get; set; }

        public string ClientIP { get; set; }

        public string ClientLocation { get; set; }

        #endregion

        #region Enabling and settings

        /// <summary>
        /// How the user was enabled (its SIP domain, server, pool, another SIP provider) and the profile, policy,
        /// transfer and location settings the users' routes keep.
        /// </summary>
        public int SipDomainId { get; set; }

        public int ServerId { get; set; }

        public int PoolId { get; set; }

        public bool IsAnyOtherSipBeingUsed { get; set; }

        public string SipProviderName { get; set; }

        public bool PreliminaryRegister { get; set; }

        public int TeamsUserType { get; set; }

        public string BotId { get; set; }

        public string SkypeUserName { get; set; }

        public string LineUri { get; set; }

        public bool EnterpriseVoiceEnabled { get; set; }

        public string UserName { get; set; }

        public string InvitationEmailID { get; set; }

        public bool UseCommonDisplayNumber { get; set; }

        public string AccountLocation { get; set; }

        public string CountryAbbr { get; set; }

        public string UrgentCallingSite { get; set; }

        public string ConferenceDialInPolicy { get; set; }

        public bool GeographicallyRedundantVoicemailEnabled { get; set; }

        public string VideoInteropServicePolicy { get; set; }

        public bool SfbExchUnifiedMessaging { get; set; }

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

        public string LocationPolicyVideoPortalMode { get; set; }

        public bool EnableBDIAlert { get; set; }

        #endregion

        #region Related

        /// <summary>
        /// The pool endpoint the user is provisioned on (row UserPoolProvisioningEndpointsId), when read with it.
        /// </summary>
        [NotMapped]
        public UserPoolProvisioningEndpoints UserPoolProvisioningEndpoints { get; set; }

        /// <summary>
        /// The user's organization (row OrganizationId), when read with it.
        /// </summary>
        [NotMapped]
        public Organization Org { get; set; }

        #endregion
    }
}
