/*
 * Holds a gateway list and its total record count, with paging fields inherited from
 * PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Gateway
{
	public class GatewaysModel : PaginationModel
	{
		public IList<GatewayModel> Gateways { get; set; }
		public int TotalRecords { get; set; }
	}
}
