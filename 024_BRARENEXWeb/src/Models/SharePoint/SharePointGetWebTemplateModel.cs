/*
 * Pairs an int organization id with a string Lcid on top of the inherited StatusModel members.
 */
namespace BRARENEX.Web.Models.SharePoint {
	#region Usings
	using BRARENEX.Web.Models.Shared;
	#endregion

	public class SharePointGetWebTemplateModel : StatusModel {
		public SharePointGetWebTemplateModel() { }

		public int OrganizationId { get; set; }
		public string Lcid { get; set; }
	}
}
