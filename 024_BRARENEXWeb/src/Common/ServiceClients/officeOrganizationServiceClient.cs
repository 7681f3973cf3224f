using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The organizations as the mailbox pages read them, from the back end's organization routes
    /// (through OrganizationServiceClient).
    /// </summary>
    public class officeOrganizationServiceClient
    {
        private readonly OrganizationServiceClient _organizationServiceClient = new OrganizationServiceClient();

        /// <summary>
        /// The organization (null when the back end has none of that id).
        /// </summary>
        public OfficeOrganizationModel GetofficeOrganization(int organizationId)
        {
            var organization = _organizationServiceClient.GetExchangeOrganizationsDetail(organizationId);
            return organization == null ? null : ToOfficeOrganization(organization);
        }

        /// <summary>
        /// The organizations the user owns.
        /// </summary>
        public List<OfficeOrganizationModel> GetAllOrganizations(int userId)
        {
            var organizations = _organizationServiceClient.GetAllHostedOrganizations(new OrganizationSearchModel { OwnerId = userId });
            return (organizations?.Organizations ?? new List<OrganizationModel>()).Select(ToOfficeOrganization).ToList();
        }

        private static OfficeOrganizationModel ToOfficeOrganization(OrganizationModel organization)
        {
            return new OfficeOrganizationModel
            {
                OrgListofficeOrganizationId = organization.OrganizationId,
                OrgListTenantName = organization.SystemName,
                OrgListMSOLOrganizationId = organization.MSOLId ?? string.Empty,
                IsOffice365 = !string.IsNullOrEmpty(organization.MSOLId)
            };
        }
    }
}
