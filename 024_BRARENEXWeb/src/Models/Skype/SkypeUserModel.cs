/*
 * Holds one Skype user's form and display data: account identity, SIP and line settings, policy
 * names and feature switches, most switches defaulting to true. CreateNewUser drives the
 * validation attributes: Password, ConfirmPassword and DisplayName are required when it is true,
 * and RecipientName is required when it is false. Some properties are aliases with no storage of
 * their own, so DomainName, LyncServerId and IsActive read and write SIPDomain, ServerRoleId and
 * IsDisabled. Status derives a localized label from GUID and IsDisabled.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;


namespace BRARENEX.Web.Models.Skype
{
    public class SkypeUserModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// Defaults to true, so a fresh model demands Password, ConfirmPassword and DisplayName
        /// until this is set to false.
        /// </summary>
        public bool CreateNewUser { get; set; } = true;
        public string UserServerPool { get; set; }

        #region Password

        [UIHint("Password")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS2")]
        public string Password { get; set; }

        /// <summary>
        /// The match against Password carries no CreateNewUser condition, unlike the required check
        /// below it, so the two password values must agree whenever they are validated.
        /// </summary>
        [UIHint("Password")]
        [EqualTo("Password", outsidePartName: "list-exgmailboxes", jsRuleName: "JS3")]
        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS4")]

        public string ConfirmPassword { get; set; }
        #endregion

        public int SkypeUserId { get; set; }

        public string SkypeUserName { get; set; }

        [RequiredIf("CreateNewUser", Operator.EqualTo, true, "list-exgmailboxes", "JS1")]
        public string DisplayName { get; set; }

        /// <summary>
        /// This is the reverse case of DisplayName's rule. With CreateNewUser false, RecipientName
        /// becomes required and DisplayName does not, and both rules pass the same "JS1" name.
        /// </summary>
        [RequiredIf("CreateNewUser", Operator.EqualTo, false, "list-exgmailboxes", "JS1")]
        public string RecipientName { get; set; }
        public int OrganizationId { get; set; }
        public int ServerRoleId { get; set; }
        public string SIPAddress { get; set; }
        public string SIPDomain { get; set; }
        public string OrganizationName { get; set; }
        public int SIPDomainId { get; set; }
        /// <summary>
        /// Starts as true, so a new model reports IsActive as false. Once it has a GUID, its Status
        /// reads as Disabled.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        public int LineURIId { get; set; }
        public string LineURI { get; set; }
        public int Country { get; set; }
        public string GUID { get; set; }
        public string SipAddressType { get; set; }
        public bool EnterpriseVoiceEnabled { get; set; } = true;
        public bool RemoteCallControlEnabled { get; set; } = true;
        public bool RemoteCallControlOnly { get; set; } = true;
        public int OwnerId { get; set; }
        public string TelephonyOption { get; set; }
        public string LineServerUri { get; set; }

        #region policies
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
        #endregion

        public bool FederationEnabled { get; set; } = true;
        public bool RemoteUserAccess { get; set; } = true;
        public bool PublicImConnectivity { get; set; } = true;
        public bool EnhancedPresence { get; set; } = true;
        public bool ArchiveInternalMessages { get; set; } = true;
        public bool ArchiveFederatedMessages { get; set; } = true;
        public bool AnonymousRecipients { get; set; } = true;
        public bool PbxIntegrationEnabled { get; set; } = true;

        /// <summary>
        /// The user's SIP domain and Skype server (role) as the organization's domain grid names
        /// them; the server's name and provider come with the list.
        /// </summary>
        public string DomainName { get { return SIPDomain; } set { SIPDomain = value; } }
        /// <summary>
        /// Reads and writes ServerRoleId, so assigning either property changes the same value.
        /// </summary>
        public int LyncServerId { get { return ServerRoleId; } set { ServerRoleId = value; } }
        public string ServerName { get; set; }
        public int ProviderId { get; set; }

        /// <summary>
        /// The user's Skype server (its server id, as the back end's users' routes take it), its name at the service,
        /// and whether it is enabled there (the inverse of IsDisabled).
        /// </summary>
        public int? ServerId { get; set; }
        public string UserPrincipalName { get; set; }
        /// <summary>
        /// Keeps no state of its own. For example, setting IsActive = true stores IsDisabled =
        /// false, and reading it back negates IsDisabled again.
        /// </summary>
        public bool IsActive
        {
            get { return !IsDisabled; }
            set { IsDisabled = !value; }
        }
        public string ProviderName { get; set; }

        public string Status
        {
            get
            {
                // A null, empty or whitespace GUID yields null before IsDisabled is consulted. For
                // example, GUID "  " with IsDisabled false still gives no status.
                if (string.IsNullOrWhiteSpace(GUID))
                    return null;

                // The enum member's name is passed through T, so the returned text is the
                // localized form of "Disabled" or "Active", not the raw name.
                if (IsDisabled)
                    return T(SkypeUserEnterpriseStatusTypes.Disabled.ToString());
                
                return T(SkypeUserEnterpriseStatusTypes.Active.ToString());
            }
        }

        /// <summary>
        /// Returns the localized Active label whatever GUID or IsDisabled hold.
        /// </summary>
        public string EnterpriseUserStatus
        {
            get
            {
                return T(SkypeUserEnterpriseStatusTypes.Active.ToString());
            }
        }

        #region Dependency Management

        /// <summary>
        /// The UIHint makes MVC render this nested profile with the "GeneralProfile" template.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
        #endregion
    }
}
