#region Using Directives

using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website {
	
	/// <summary>
	/// Paging comes from PaginationModel; WebsiteId and UserId narrow the search.
	/// </summary>
	public class FtpUserSearchModel : PaginationModel {
		public int WebsiteId { get; set; }
		public int UserId { get; set; }

		/// <summary>
		/// Name the FTP users are searched for; empty for all.
		/// </summary>
		public string FtpUserName { get; set; }

	}
}
