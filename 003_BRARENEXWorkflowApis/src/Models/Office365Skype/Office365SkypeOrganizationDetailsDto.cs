using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// TenantId here is a string, unlike the int OrganizationId on the Skype config types. IsMNC is
    /// a plain bool, so a missing value reads as false rather than unknown.
    /// </summary>
    public  class Office365SkypeOrganizationDetailsDto : StatusDto
    {
        /// <summary>
        /// Name configured in the Partner Center Portal
        /// </summary>
        public string OrganizationName { get; set; }

        /// <summary>
        /// Differentiates Office 365 customers based on region, currency and other regulatory requirements.
        /// </summary>
        public string TenantId { get; set; }

        /// <summary>
        /// Display Name for this organization.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Organization description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Indicates how users look and feel to the organization. 
        /// Currently there are two experince policies available. Basic or Standard
        /// </summary>
        public string ExperiencePolicy { get; set; }


        /// <summary>
        /// Indicates whether the Organization is a Multi National Corporation
        /// </summary>
        public bool IsMNC { get; set; }

        /// <summary>
        /// Default Onpremise registrar pool associated with the organization when users are created. (Enterprise Voice)
        /// </summary>
        public string RegistrarPool { get; set; }

        /// <summary>
        /// The Skype Online details, policy and settings kept for the organization.
        /// </summary>
        public SkypeDetailsDto OrganizationSkypeDetailsDto { get; set; }

        public SkypeOnlinePolicyDetailsDto OrganizationSkypeOnlinePolicyDetailsDto { get; set; }

        public SkypeOnlinePrivacyConfigDto SkypeOnlinePrivacyConfigDto { get; set; }

        public SkypeOnlineMeetingConfigDto SkypeOnlineMeetingConfigDto { get; set; }

        public SkypeOnlinePushNotificationConfigDto SkypeOnlinePushNotificationConfigDto { get; set; }
    }
}
