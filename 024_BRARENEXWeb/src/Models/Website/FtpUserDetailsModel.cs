/*
 * Groups the forms for changing one FTP user's permissions and password under a single
 * template-based page model.
 */
using BRARENEX.Web.Models.Shared;

#region Using Directives

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class FtpUserDetailsModel : TemplateModel {
		public UpdateFtpUserPermissionModel FtpPermissionModel { get; set; }
		public UpdateFtpUserPasswordModel FtpUserPasswordModel { get; set; }
	}
}
