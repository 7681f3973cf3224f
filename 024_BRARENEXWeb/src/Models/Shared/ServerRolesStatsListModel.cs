/*
 * Lists per-role server counts with a total record count and the inherited status.
 */
namespace BRARENEX.Web.Models.Shared
{
    using System.Collections.Generic;

	public class ServerRolesStatsListModel : StatusModel
	{
        public IList<ServerRoleStatsModel> ServerRolesStats { get; set; }

        public int TotalRecords { get; set; }
	}
}
