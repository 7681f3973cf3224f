using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Search filters added to the paging fields; the numeric ids are plain ints, so an omitted one
    /// arrives as zero.
    /// </summary>
    public class SkypeUserSearchDto : PaginationDto
    {
        public string SkypeUserName { get; set; }
        public string SIPAddress { get; set; }
        public string DisplayName { get; set; }
        public int SIPDomainId { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public bool EnterpriseVoiceEnabled { get; set; }
    }
}
