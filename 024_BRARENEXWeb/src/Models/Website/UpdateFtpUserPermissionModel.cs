/*
 * Carries new read and write flags for one FTP user, keyed by FTP user, user and website ids. Both
 * flags start as true.
 */
using BRARENEX.Web.Models.Shared;

#region Using Directives

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class UpdateFtpUserPermissionModel : StatusModel {
		public int FtpUserId { get; set; }
		public int UserId { get; set; }
		public string Flag { get; set; }
		public int WebsiteId { get; set; }
		public bool Read { get; set; } = true;
		public bool Write { get; set; } = true;
	}
}
