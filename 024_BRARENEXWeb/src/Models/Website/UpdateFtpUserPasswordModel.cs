/*
 * Carries a new password for one FTP user, identified by FtpUserId together with website and user
 * ids. Validation requires both entries.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class UpdateFtpUserPasswordModel : StatusModel {
		public int FtpUserId { get; set; }
		public int WebsiteId { get; set; }
		public int UserId { get; set; }
		public string UserName { get; set; }
		[LocalizedRequired("ftp-user","JS2")]
		[UIHint("Password")]
		public string Password { get; set; }
		/// <summary>
		/// Compared with Password, so a mismatch fails with a separate message even when both are
		/// filled.
		/// </summary>
		[LocalizedRequired("ftp-user", "JS6")]
		[EqualTo("Password", "ftp-user", "JS3")]
		[UIHint("Password")]
		public string ConfirmPassword { get; set; }
		public string Flag { get; set; }
	}
}
