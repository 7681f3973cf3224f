namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// The settings an organization keeps as text (Organization.CustomSettings).
    /// </summary>
    public class OrganizationCustomSettings
    {
        public string OrganizationOwnerDetails { get; set; }

        /// <summary>
        /// The Active Directory trust the organization's users come through.
        /// </summary>
        public int? ActiveDirectoryTrustID { get; set; }

        /// <summary>
        /// The settings as the organization keeps them (JSON; none kept: empty settings).
        /// </summary>
        public static implicit operator OrganizationCustomSettings(string text)
        {
            return BRARENEX.Common.Helpers.Helper.ParseObjectFromString<OrganizationCustomSettings>(text) ?? new OrganizationCustomSettings();
        }
    }
}
