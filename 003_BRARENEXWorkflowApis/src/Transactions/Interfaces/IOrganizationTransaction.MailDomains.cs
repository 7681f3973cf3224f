using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The organization's details with its primary email domain's id; null when there is no such organization.
        /// </summary>
        OrganizationDto GetOrganizationInfo(int organizationId);

        /// <summary>
        /// The email domain of that id; null when there is none.
        /// </summary>
        OrganizationEmailDomainDto GetOrgEmailDomain(int emailDomainId);

        /// <summary>
        /// The organization's preferences; the panel's page size where it set none.
        /// </summary>
        OrganizationPreferenceDto GetOrganizationPreference(int organizationId);
    }
}
