namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Inherits StatusModel, so a paged response can also carry status.
    /// </summary>
    public class PaginationModel : StatusModel
    {
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        /// <summary>
        /// Plain ints with no range check; callers must keep page and size positive.
        /// </summary>
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int RecordId { get; set; }
        public bool RefreshRow { get; set; }
        public string RecordParam { get; set; }
    }
}
