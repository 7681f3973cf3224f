using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// Both flags default to false when omitted, so a partial update would block federated and
    /// public users. Only these two settings are carried here.
    /// </summary>
    public class SkypeOnlineFederationSettingsDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        /// <summary>
        /// This is the tenant id of the organization
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// Indicates whether federated users can communicate with Skype for Business Online.
        /// </summary>
        public bool AllowFederatedUsers { get; set; }

        /// <summary>
        /// Indicates whether public cloud users can communicate through Skype for Business Online.
        /// </summary>
        public bool AllowPublicUsers { get; set; }

        /* Dropping TreatDiscoveredPartnersAsUnverified since its only updated in the lync servers for OnPrem */

        /// <summary>
        /// The federation mode kept for the organization.
        /// </summary>
        public string FederationMode { get; set; }

        /// <summary>
        /// The user who changes the settings.
        /// </summary>
        public int ModifiedByUserId { get; set; }
    }
}
