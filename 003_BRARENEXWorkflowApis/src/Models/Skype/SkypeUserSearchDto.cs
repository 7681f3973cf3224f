/*
 * Holds the filters for paging through Skype users, with paging fields inherited from
 * PaginationDto; ClearInvalidProperties normalizes the filters in place.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserSearchDto : PaginationDto
    {
        public string SkypeUserName { get; set; }
        public string SIPAddress { get; set; }
        public string DisplayName { get; set; }
        public int SIPDomainId { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public bool EnterpriseVoiceEnabled { get; set; }

        /// <summary>
        /// Drops the values that select nothing (blank texts, ids below one) and keeps the page in range.
        /// </summary>
        public void ClearInvalidProperties()
        {
            // Whitespace-only text such as "  " becomes null, the same as an unset value.
            if (string.IsNullOrWhiteSpace(SkypeUserName)) SkypeUserName = null;
            if (string.IsNullOrWhiteSpace(SIPAddress)) SIPAddress = null;
            if (string.IsNullOrWhiteSpace(DisplayName)) DisplayName = null;
            // Negative ids are clamped to zero, so -5 becomes 0, while positive ids stay
            // unchanged.
            if (SIPDomainId < 0) SIPDomainId = 0;
            if (OrganizationId < 0) OrganizationId = 0;
            if (OwnerId < 0) OwnerId = 0;
            // EnsureValidRange comes from PaginationDto and runs after the filters are normalized.
            EnsureValidRange();
        }
    }
}
