/*
 * Column and paging settings for a grid are held as plain properties, and only TotalPages is
 * computed.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class GridColumns
    {
        public string ColClass { get; set; }

        public string ColName { get; set; }

        public string CustomHtml { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// A new column is sortable, and IsPrimary below is true, unless these are set otherwise.
        /// </summary>
        public bool Sortable { get; set; } = true;

        public string SortOrder { get; set; }
        public string ColWidth { get; set; }
        public bool IsPrimary { get; set; } = true;
        public string PrimaryColName { get; set; }
        public string OnChange { get; set; }
        public string DataCols { get; set; }
        public ColumnTypes ColumnType { get; set; }

    }

    public class GridPages
    {
        public int CurPage { get; set; }
        public int PageSize { get; set; }

        public int TotalRecords { get; set; }
        public int TotalPages
        {
            // Rounds up, so 25 records at 10 per page give 2 + 1 = 3 pages and 0 records give 0
            // pages. A PageSize of 0 throws DivideByZeroException.
            get { return (TotalRecords/PageSize) + (TotalRecords%PageSize > 0 ? 1 : 0); }
        }
    }
}
