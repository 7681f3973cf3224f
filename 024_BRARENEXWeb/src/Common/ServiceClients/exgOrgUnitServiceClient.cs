using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The organizational unit of an organization as the mailbox pages offer it (the organization's OU
    /// path, through OrganizationServiceClient).
    /// </summary>
    public class exgOrgUnitServiceClient
    {
        /// <summary>
        /// The organization's units (its OU path; none when the back end has no such organization).
        /// </summary>
        public List<string> GetUnits(int organizationId)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            return string.IsNullOrEmpty(organization?.OUPath) ? new List<string>() : new List<string> { organization.OUPath };
        }

        /// <summary>
        /// The unit the page chose when it is one of the organization's, else the organization's own.
        /// </summary>
        public string GetUnitByGuid(int organizationId, string unit)
        {
            var units = GetUnits(organizationId);
            return units.Contains(unit) ? unit : units.FirstOrDefault();
        }
    }
}
