/*
 * Paged search conditions for an organization's Active Directory users. They narrow the search by
 * server role, organization, trust, organization name and email address, and any QFilter
 * conditions add further criteria.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.DataTables;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Organizations
{
    public class OrganizationAdUsersSearchModel : PaginationModel
    {
        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        public int ActiveDirectoryTrustId { get; set; }

        public string OrganizationName { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// Further conditions of the search.
        /// </summary>
        public List<QFilter> QFilters { get; set; }
    }
}
