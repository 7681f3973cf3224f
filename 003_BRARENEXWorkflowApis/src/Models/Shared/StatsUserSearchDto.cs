/*
 * Adds owner, user name and stats type filters to the fields it inherits from PaginationDto for
 * statistics searches.
 */
namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class StatsUserSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        public string StatsType { get; set; }
    }
}
