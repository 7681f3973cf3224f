/*
 * Adds domain rows, a total record count and a server role id to the paging data it inherits.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.Skype
{
	public class SkypeFederatedDomainListModel : PaginationModel
	{
		public List<SkypeFederatedDomainModel> FederatedDomains;
		public int TotalRecords
		{
			get;
			set;
		}
		public int ServerRoleId
		{
			get;
			set;
		}
	}
}
