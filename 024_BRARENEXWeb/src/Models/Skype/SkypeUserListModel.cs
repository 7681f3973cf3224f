/*
 * Holds a list of Skype users and a TotalRecords count, along with the pagination state it
 * inherits.
 */
namespace BRARENEX.Web.Models.Skype
{
	using System.Collections.Generic;

	public class SkypeUserListModel : BRARENEX.Web.Models.Shared.PaginationModel
    {		
		public IList<SkypeUserModel> SkypeUsers { get; set; }

		public int TotalRecords { get; set; }		
    }
}
