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

}
}
