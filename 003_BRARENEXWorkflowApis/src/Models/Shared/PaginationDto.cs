namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Sort field and direction are passed as free text.
    /// </summary>
    public class PaginationDto
    {

        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }

        /// <summary>
        /// Brings the paging into range: page 1 at least, and when no page size is given the one
        /// passed, else the configured default (AppSettings.PageSize).
        /// </summary>
        public void EnsureValidRange(int defaultPageSize = 0)
        {
            if (CurrentPage < 1)
            {
                CurrentPage = 1;
            }
            if (PageSize < 1)
            {
                PageSize = defaultPageSize > 0 ? defaultPageSize : BRARENEX.DAL.Core.AppSettings.PageSize;
            }
        }

    }
}
