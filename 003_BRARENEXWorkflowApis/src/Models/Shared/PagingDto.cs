namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The page a list answers: its number, its size and how many pages the whole list makes.
    /// </summary>
    public class PagingDto
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
    }
}
