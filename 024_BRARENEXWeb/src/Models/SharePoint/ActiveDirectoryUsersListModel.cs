/*
 * Adds a user list to the inherited paging members; Users stays null until something assigns it.
 */
namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	using Models.Shared;
	using System.Collections.Generic;

	#endregion

	public class ActiveDirectoryUsersListModel : PaginationModel {
		public ActiveDirectoryUsersListModel() { }

		public IList<ActiveDirectoryUserModel> Users { get; set; }
	}
}
