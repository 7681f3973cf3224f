using System.Collections.Generic;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Office365;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The Office 365 tenants of an organization, as the add forms offer them.
    /// </summary>
    public class Office365TenantClient
    {
        /// <summary>
        /// The organization's tenant when it is an Office 365 organization (for any item type), else none.
        /// </summary>
        public List<Office365TenantModel> GetOffice365Tenents(int organizationId, ItemTypes itemType)
        {
            var organization = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
            var tenants = new List<Office365TenantModel>();
            if (organization != null && organization.IsOffice365)
                tenants.Add(new Office365TenantModel { Office365TenentId = organization.OrgListofficeOrganizationId, Office365TenentName = organization.OrgListTenantName });
            return tenants;
        }
    }
}
