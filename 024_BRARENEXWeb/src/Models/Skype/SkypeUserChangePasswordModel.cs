/*
 * Holds a new password and its confirmation for one Skype user. Both are required, and UIHint
 * selects the Password template for each.
 */
namespace BRARENEX.Web.Models.Skype
{
	using BRARENEX.Web.Models.Shared;
	using BRARENEX.Web.Attributes.Validation;

	using System.ComponentModel.DataAnnotations;

	public class SkypeUserChangePasswordModel : TemplateModel
	{
		public int SkypeUserId { get; set; }

		public string UserName { get; set; }

		[UIHint("Password")]
		[LocalizedRequired("add-user",  "JS2")]
		public string Password { get; set; }

		[UIHint("Password")]
		[LocalizedRequired("add-user",  "JS15")]
		[EqualTo("Password", "add-user", "JS3")]
		public string ConfirmPassword { get; set; }
	}
}
