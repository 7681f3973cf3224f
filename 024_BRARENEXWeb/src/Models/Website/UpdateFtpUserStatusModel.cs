/*
 * Carries the integer IsDisabled value for one FTP user, keyed by FTP user, website and user ids,
 * with inherited status fields.
 */
using BRARENEX.Web.Models.Shared;

#region Using Directives

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class UpdateFtpUserStatusModel : StatusModel {
		public int FtpUserId { get; set; }
		public int WebsiteId { get; set; }
		public int UserId { get; set; }
		public int IsDisabled { get; set; }
		public string Flag { get; set; }
	}
}
