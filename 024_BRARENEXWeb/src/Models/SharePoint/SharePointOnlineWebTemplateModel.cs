namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using BRARENEX.Web.Models.Shared;

	#endregion

	/// <summary>
	/// Describes one web template by id, name and Lcid, each a string, plus the inherited status
	/// members.
	/// </summary>
	public class SharePointOnlineWebTemplateModel : StatusModel {
		public SharePointOnlineWebTemplateModel() { }

		public string TemplateId { get; set; }
		public string Name { get; set; }
		public string Lcid { get; set; }
	}
}
