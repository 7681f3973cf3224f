using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    /// <summary>
    /// Paging comes from the base class, and each field here narrows the search further.
    /// </summary>
    public class FtpUserSearchDto : PaginationDto
    {
        public int WebsiteId { get; set; }
        public string PermittedPath { get; set; }
        public int UserId { get; set; }
        public int ServerId { get; set; }

        /// <summary>
        /// The users to pass over and the most to count (a count of one or none tells whether any is there).
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
