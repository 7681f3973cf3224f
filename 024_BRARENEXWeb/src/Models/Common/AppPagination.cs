namespace BRARENEX.Web.Models.Common
{
    /// <summary>
    /// The page of a list a request asks for and the list's row count once read.
    /// </summary>
    public class AppPagination
    {
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public int TotalRecords { get; set; }
    }
}
