namespace BRARENEX.Web.Models.Skype
{
	/// <summary>
	/// One policy a user can be given; IsSelected marks the policy currently chosen for the user.
	/// </summary>
	public class SkypeUserPolicyModel
	{
		public string Name
		{
			get;
			set;
		}
		public string DisplayName
		{
			get;
			set;
		}
		public string Description
		{
			get;
			set;
		}
		public bool IsSelected
		{
			get;
			set;
		}
		/// <summary>
		/// The policy's type, as its place (from 1) among SkypeUserPoliciesListModel's lists.
		/// </summary>
		public int PolicyTypeId
		{
			get;
			set;
		}
	}
}
