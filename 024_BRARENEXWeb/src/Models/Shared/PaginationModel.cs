namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Inherits StatusModel, so a paged response can also carry status.
    /// </summary>
    public class PaginationModel : StatusModel
    {
        public PaginationModel()
        {
        }

        /// <summary>
        /// Starts the listing sorted by the given property.
        /// </summary>
        public PaginationModel(string sortBy)
        {
            SortBy = sortBy;
        }

        public string SortBy { get; set; }
        public string SortOrder { get; set; }
        /// <summary>
        /// Plain ints with no range check; callers must keep page and size positive.
        /// </summary>
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// The number of rows a list answers (its first page only), as the dashboards' "recent" lists ask.
        /// </summary>
        public int RecordCount { get => PageSize; set => PageSize = value; }
        public int RecordId { get; set; }
        public bool RefreshRow { get; set; }
        public string RecordParam { get; set; }

        /// <summary>
        /// Paging of the list services read from the query: offset and jtStartIndex give the
        /// first row of the page, jtPageSize its number of rows.
        /// </summary>
        public int Offset { get; set; }
        public int jTStartIndex { get; set; }
        public int jTPageSize { get; set; }

        /// <summary>
        /// Shown in place of the list when it has no rows.
        /// </summary>
        public string EmptyRecordMessage { get; set; }
    }

    /// <summary>
    /// A page of a list whose parameters (what is listed) travel as one model.
    /// </summary>
    public class PaginationModel<T> : PaginationModel
    {
        public T Parameters { get; set; }
    }
}
