#region Using Directives


using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainTLDs
{
    /// <summary>
    /// Paged search filter; the paging fields come from PaginationDto.
    /// </summary>
    public class DomainTLDSearchDto : PaginationDto
    {
        #region Public Properties

        /// <summary>
        /// Plain ints, so an absent filter arrives as zero rather than null.
        /// </summary>
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public int TLDId { get; set; }
        /// <summary>
        /// Part of the TLD's name (the list) or the TLDs' names separated by commas (the prices).
        /// </summary>
        public string SearchString { get; set; }
        public bool IsAZ { get; set; }
        public bool IsZA { get; set; }
        public bool IsUpdatedCount { get; set; }

        #endregion
    }
}
