/*
 * Holds the filters for a Skype user search, with paging inherited from PaginationModel.
 */
namespace BRARENEX.Web.Models.Skype
{
	public class SkypeUserSearchModel : BRARENEX.Web.Models.Shared.PaginationModel
	{
		public string SkypeUserName { get; set; }

		public string SIPAddress { get; set; }

		public string DisplayName { get; set; }
		
		public int SIPDomainId { get; set; }

		public int OrganizationId { get; set; }

		public int OwnerId { get; set; }

		public bool EnterpriseVoiceEnabled { get; set; }

		/// <summary>
		/// The empty constructor leaves every filter at its default: null strings, zero ids, and
		/// false for EnterpriseVoiceEnabled.
		/// </summary>
		public SkypeUserSearchModel ()
		{

		}
    }
}
