namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The page of a list asked for: its number (from 1), its size and the record it starts after.
    /// </summary>
    public class PageModel
    {
        public PageModel(int page, int pageSize, int recordIndicator)
        {
            Page = page;
            PageSize = pageSize;
            RecordIndicator = recordIndicator;
        }

        public int Page { get; set; }
        public int PageSize { get; set; }
        public int RecordIndicator { get; set; }
    }
}
