/*
 * Holds one directory user's display name, login names, password and sub-OU path as plain strings,
 * with no validation attributes.
 */
namespace BRARENEX.Web.Models.SharePoint {
	#region Usings

	#endregion

	public class ActiveDirectoryUserModel {
		public string DisplayName { get; set; }
		public string UserName { get; set; }
		public string UserLogin { get; set; }
		public string Password { get; set; }
		public string UserPrincipalName { get; set; }
		public string SubOuPath { get; set; }
	}
}
