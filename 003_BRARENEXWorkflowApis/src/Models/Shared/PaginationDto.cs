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

    }
}
