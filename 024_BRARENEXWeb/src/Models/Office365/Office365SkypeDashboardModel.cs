/*
 * View models for an Office 365 organization's Skype Online pages: a dashboard model and one model
 * each for privacy, meeting, push notification and federation settings. Every settings model, and
 * the domain-list model, extends StatusModel; the dashboard model extends TemplateModel instead.
 * The federation model bundles a nested settings instance with allowed and blocked domain lists.
 * Those lists use the same domain type that the domain-list model fills from JSON, so a list read
 * from the back end can be assigned to either one directly.
 */
using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365SkypeDashboardModel : TemplateModel
    {
        /// <summary>
        /// Because int cannot be null, MVC validation fails only when the posted value is missing
        /// or cannot be parsed; a posted 0 passes.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }

        public string TenantId { get; set; }
        public string DisplayName { get; set; }

        public string Description { get; set; }
        public string ExperiencePolicy { get; set; }
        public bool IsMNC { get; set; }

        public string RegistrarPool { get; set; }

        public string OrganizationName { get; set; }
    }





    public class Office365SkypePrivacyConfigModel : StatusModel
    {
        [Required]
        public int OrganizationId { get; set; }

        public bool EnablePrivacyMode { get; set; }

     
        public bool AutoInitiateContacts{ get; set; }

       
        public bool PublishLocationDataDefault{ get; set; }


        public bool DisplayPublishedPhotoDefault { get; set; }

    }






    /// <summary>
    /// Only the three URL fields here carry validation beyond OrganizationId; the text fields
    /// accept any string, including null.
    /// </summary>
    public class Office365SkypeMeetingConfigModel : StatusModel
    {
        [Required]
        public int OrganizationId { get; set; }

        public bool AdmitAnonymousUsersByDefault { get; set; }

       public bool AssignedConferenceTypeByDefault { get; set; }

        public string CustomFooterText { get; set; }

        public string DesignateAsPresenter { get; set; }

        public bool EnableAssignedConferenceType { get; set; }

        [Url]
      public string HelpUrl { get; set; }
        
        [Url]
        public string LegalUrl { get; set; }
        [Url]
        public string LogoUrl { get; set; }

        public bool PstnCallersBypassLobby { get; set; }

        public bool RequireRoomSystemsAuthorization { get; set; }

        /// <summary>
        /// The meeting settings the back end keeps for the organization (SkypeOnlineMeetingConfigDto).
        /// </summary>
        public bool AnonymousUserAutomaticAdmissionEnabled { get; set; }

        public bool DialInEnabled { get; set; }

        public bool AnonymousUsersCanStartMeeting { get; set; }

        public bool AllowExternalUsersToJoinMeeting { get; set; }

        public bool AutomaticallyAdmitParticipants { get; set; }

        public string AutomaticallyAdmittedPeople { get; set; }

        public string MeetingInvitationsText { get; set; }
    }


    public class Office365SkypePushNotificationConfigModel : StatusModel
    {
        [Required]
        public int OrganizationId { get; set; }

        public bool EnableApplePushNotificationService { get; set; }

        public bool EnableMicrosoftPushNotificationService { get; set; }

    }

    /// <summary>
    /// The same class serves as the nested settings object and as the page model that holds it.
    /// </summary>
    public class Office365SkypeFederationSettingsModel : StatusModel
    {
        [Required]
        public int OrganizationId { get; set; }

        public bool AllowFederatedUsers { get; set; }

        public bool AllowPublicUsers { get; set; }

        public string FederationMode { get; set; }

        /// <summary>
        /// The federation page: the settings kept, and the domains allowed and blocked.
        /// </summary>
        public Office365SkypeFederationSettingsModel federationConfigInfo { get; set; }
        /// <summary>
        /// Neither list is initialized here, so both stay null until assigned.
        /// </summary>
        public System.Collections.Generic.IList<Office365SkypeFederatedDomainModel> allowedDomainInfo { get; set; }
        public System.Collections.Generic.IList<Office365SkypeFederatedDomainModel> blockedDomainInfo { get; set; }
    }

    /// <summary>
    /// A domain whose users the organization's Skype Online users federate with (or are blocked from).
    /// </summary>
    public class Office365SkypeFederatedDomainModel
    {
        /// <summary>
        /// Unlike the settings models, OrganizationId is not required here and keeps its own name
        /// in JSON.
        /// </summary>
        public int OrganizationId { get; set; }
        /// <summary>
        /// JSON written or read through Newtonsoft uses the key Domain for this property.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Domain")]
        public string FederatedDomainName { get; set; }
    }

    /// <summary>
    /// The allowed or blocked domains of an organization as the back end lists them.
    /// </summary>
    public class Office365SkypeFederatedDomainListModel : StatusModel
    {
        /// <summary>
        /// JSON under FederatedDomainDetails fills this list, and each entry's Domain key fills
        /// FederatedDomainName.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FederatedDomainDetails")]
        public System.Collections.Generic.IList<Office365SkypeFederatedDomainModel> FederatedDomains { get; set; }
    }
}
