namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using BRARENEX.Web.Models.Shared;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Wraps a list of web template models with the inherited status members; the list stays null
	/// until assigned.
	/// </summary>
	public class SharePointOnlineWebTemplateListModel : StatusModel {
		public SharePointOnlineWebTemplateListModel() { }

		public IList<SharePointOnlineWebTemplateModel> SharePointWebTemplates { get; set; }
	}
}
