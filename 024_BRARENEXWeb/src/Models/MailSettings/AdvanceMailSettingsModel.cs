namespace BRARENEX.Web.Models.MailSettings
{
	using BRARENEX.Web.Models.Shared;
	using System.Collections.Generic;
	using BRARENEX.Web.Models.User;

public class AdvanceMailSettingsModel : TemplateModel
{
	public string TemplateName { get; set; }

	public string TemplateSystemName { get; set; }

	public IList<UserModel> Users { get; set; }

	/// <summary>
	/// UsersList holds int ids separately from Users, and nothing here keeps the two in step.
	/// </summary>
	public IList<int> UsersList { get; set; }

	public bool SendMailsToAllUsers { get; set; }

	/// <summary>
	/// The user chose to have the template's mails sent (the settings are saved only then).
	/// </summary>
	public bool SendMail { get; set; }

	/// <summary>
	/// The user whose settings these are (none yet: 0).
	/// </summary>
	public int UserId { get; set; }

}
}
