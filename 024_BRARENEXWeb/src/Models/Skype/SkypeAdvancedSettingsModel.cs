/*
 * Holds the advanced Skype settings chosen for one user, identified by SkypeUserId: one string per
 * policy kind, plus the dial plan, telephony option and line URI. EditSkypeUserModel carries lists
 * of policy models, while this model holds each policy as a single string value.
 */
namespace BRARENEX.Web.Models.Skype
{
	using BRARENEX.Web.Models.Shared;

	public class SkypeAdvancedSettingsModel : TemplateModel
	{
		public int SkypeUserId { get; set; }

		public string TelephonyOption { get; set; }

		public string DialPlan { get; set; }

		public string VoicePolicy { get; set; }

		public string MeetingPolicy { get; set; }

		public string ConferencingPolicy { get; set; }

		public string ClientVersionPolicy { get; set; }

		public string PinPolicy { get; set; }

		public string ExternalAccessPolicy { get; set; }

		public string ArchivingPolicy { get; set; }

		public string LocationPolicy { get; set; }

		public string MobilityPolicy { get; set; }

		public string ClientPolicy { get; set; }

		public string PersistentChatPolicy { get; set; }

		public string LineUri { get; set; }

		public int LineURIId { get; set; }

		/// <summary>
		/// The policies the form grants or takes away (SkypeUserPolicySelectionModel's "1" and "2").
		/// </summary>
		public System.Collections.Generic.IList<SkypeUserPolicySelectionModel> SkypeUserPolicies { get; set; } = new System.Collections.Generic.List<SkypeUserPolicySelectionModel>();
	}
}
