using System.Collections.Generic;

namespace BRARENEX.Web.Models.DataTables
{
    /// <summary>
    /// One page of a list shown as a data table: its rows and where the page stands among all the
    /// rows found.
    /// </summary>
    public class DataTableBinder<T>
    {
        public List<T> Data { get; set; }

        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// All the rows found, not only this page's.
        /// </summary>
        public int TotalRows { get; set; }

        /// <summary>
        /// The table as its view shows it: no rows when none were found, the first page when none
        /// was asked, all the rows on one page when no page size was asked.
        /// </summary>
        public DataTableBinder<T> PrepareView()
        {
            Data = Data ?? new List<T>();
            CurrentPage = CurrentPage < 1 ? 1 : CurrentPage;
            PageSize = PageSize < 1 ? Data.Count : PageSize;
            TotalRows = TotalRows < Data.Count ? Data.Count : TotalRows;
            return this;
        }
    }
}
