/*
 * Carries the data for editing one Skype user: its identifiers, line URI and telephony details, a
 * nested general profile, forwarding settings, a password sub-model, and one list of
 * SkypeUserPolicyModel for each policy kind.
 */
namespace BRARENEX.Web.Models.Skype
{
	using BRARENEX.Web.Models.Shared;
	using BRARENEX.Web.Models.Exchange;

	using System.ComponentModel.DataAnnotations;
	using System.Collections.Generic;

	public class EditSkypeUserModel : TemplateModel
	{	
		public int SkypeUserId { get; set; }

		public int LineURIId { get; set; }

		public string UserName { get; set; }

		public string LineURIName { get; set; }

		public string TelephonyOption { get; set; }

		public string LineURI { get; set; }

		public int OwnerId { get; set; }

		public int LineServerUri { get; set; }

		public SkypeUserForwardingSettingsModel ForwardingSettings { get; set; }

		/// <summary>
		/// UIHint makes MVC render this property with the template named GeneralProfile.
		/// </summary>
		[UIHint("GeneralProfile")]
		public ExgUserGeneralProfileModel GeneralProfile { get; set; }
		/// <summary>
		/// The policy lists are public fields, not properties, and have no initializer, so each one
		/// stays null until code assigns it.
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

		public SkypeUserChangePasswordModel Password { get; set; }
    }
}
