/*
 * Carries a list of FTP user models and a record total alongside the inherited status fields.
 */
#region Using Directives

using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class FtpUsersModel : StatusModel {
		public IList<FtpUserModel> FtpUsers { get; set; }
		public int TotalRecords { get; set; }


	}
}
