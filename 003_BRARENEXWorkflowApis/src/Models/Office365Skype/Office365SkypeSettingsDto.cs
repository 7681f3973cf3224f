using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// Both this class and the organization details type carry a string TenantId, while the Skype
    /// config types use an int OrganizationId, so the two identifiers cannot be swapped without a
    /// conversion.
    /// </summary>
    public class Office365SkypeSettingsDto : StatusDto
    {
        /// <summary>
        /// This is the Office365 Global id. Its important for shipping user queries to the correct instance.
        /// Use the Office365SkypeOrganizationDetailsDto to store the Organization specific ID.
        /// </summary>
        public string TenantId { get; set; }


        /// <summary>
        /// This url represents the default site. This can be changed with a site change.
        /// </summary>
        public string PrimaryDomain { get; set; }

        /// <summary>
        /// Email address of the user with admin priviledges to configure office 365 site for this customer.
        /// </summary>
        public string AdminUserName { get; set; }


        /// <summary>
        /// Password for the admin user. 
        /// We need this to configure the site correctly. 
        /// Good idea to have a global admin account really
        /// </summary>
        public string AdminUserPassword { get; set; }
    }
}
