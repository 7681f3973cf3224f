/*
 * Holds one FTP user's fields for display and for the add form. Required checks and the password
 * match check each report through a localized message key.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website {
	
	public class FtpUserModel : TemplateModel {
		public int FtpUserId { get; set; }
		public int UserId { get; set; }
		public int OwnerId { get; set; }
		public int WebsiteId { get; set; }		
		[LocalizedRequired("ftp-user","JS8")]
		public string PermittedPath { get; set; }
		public string Description { get; set; }
		public int IsDisabled { get; set; }
		/// <summary>
		/// Starts as true unless a value is assigned.
		/// </summary>
		public bool IsDisabledOnAdd { get; set; } = true;
		[LocalizedRequired("ftp-user", "JS1")]
		public string UserName { get; set; }

		[LocalizedRequired("ftp-user","JS2")]
		[UIHint("Password")]
		public string Password { get; set; }

		/// <summary>
		/// Must be present and must equal Password, and each of these failures has its own message
		/// key.
		/// </summary>
		[LocalizedRequired("ftp-user","JS6")]
		[EqualTo("Password", "ftp-user", "JS3")]
		[UIHint("Password")]
		public string ConfirmPassword { get; set; }
		/// <summary>
		/// Read and Write both start as true, so a new model grants both until they are changed.
		/// </summary>
		public bool Read { get; set; } = true;
		public bool Write { get; set; } = true;
		public string FtpPrefix { get; set; }
	}
}
