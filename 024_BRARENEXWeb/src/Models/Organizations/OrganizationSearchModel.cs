/*
 * Paged search conditions for organizations: owner, system name, owner name, mail server type,
 * server role, flag, organization id, role name and server name, with any QFilter conditions
 * added. It extends PaginationModel, so the paging values travel with these filters in one object.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.DataTables;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Organizations
{
    public class OrganizationSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }

        public string SystemName { get; set; }

        public string OwnerName { get; set; }

        public string MailServerType { get; set; }

        public int ServerRoleId { get; set; }

        public string Flag { get; set; }

        public int OrganizationId { get; set; }

        public string RoleName { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Further conditions of the search (a subscription user's identity and setting).
        /// </summary>
        public List<QFilter> QFilters { get; set; }
    }
}
