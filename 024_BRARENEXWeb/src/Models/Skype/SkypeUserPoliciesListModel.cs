/*
 * Holds one user's Skype policy entries, with the user's name and id and a server role id, split
 * into eleven lists by policy kind; each entry carries its own IsSelected flag.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.Skype
{
	public class SkypeUserPoliciesListModel : TemplateModel
	{
		public int ServerRoleId
		{
			get;
			set;
		}
		public string UserName
		{
			get;
			set;
		}
		public int UserId
		{
			get;
			set;
		}
		/// <summary>
		/// PolicyTypeId is documented as a list's place counted from 1, so by this order
		/// conferencing is 1 and dial-in 11; reordering these fields shifts that numbering.
		/// </summary>
		public IList<SkypeUserPolicyModel> ConferencingPolicies;
		public IList<SkypeUserPolicyModel> ClientVersionPolicies;
		public IList<SkypeUserPolicyModel> PinPolicies;
		public IList<SkypeUserPolicyModel> ExternalAccessPolicies;
		public IList<SkypeUserPolicyModel> ArchivingPolicies;
		public IList<SkypeUserPolicyModel> LocationPolicies;
		public IList<SkypeUserPolicyModel> MobilityPolicies;
		public IList<SkypeUserPolicyModel> PersistentChatPolicies;
		public IList<SkypeUserPolicyModel> ClientPolicies;
		public IList<SkypeUserPolicyModel> VoicePolicies;
		public IList<SkypeUserPolicyModel> DialInPolicies;
	}
}
