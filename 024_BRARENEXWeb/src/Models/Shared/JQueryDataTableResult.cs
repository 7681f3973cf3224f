using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The paging and sorting a jQuery DataTables grid asks with (its request's iDisplayStart, iDisplayLength,
    /// sEcho, its sort column and direction).
    /// </summary>
    public class JQueryDataTableParamModel
    {
        public string sEcho { get; set; }

        public int iDisplayStart { get; set; }

        public int iDisplayLength { get; set; }

        public string SortingColumns { get; set; }

        /// <summary>
        /// asc unless the grid asks desc.
        /// </summary>
        public string SortingOrder { get; set; } = "asc";
    }

    /// <summary>
    /// A grid's request as the list pages bind it.
    /// </summary>
    public class DataTableObjectModel
    {
        public DataTableObjectModel()
        {
            JQueryDataTableParamModel = new JQueryDataTableParamModel();
        }

        public JQueryDataTableParamModel JQueryDataTableParamModel { get; set; }
    }

    /// <summary>
    /// One page of a grid's rows with the counts DataTables shows, or the message when there are none.
    /// </summary>
    public class JQueryDataTableResult<T>
    {
        public string sEcho { get; set; }

        public int iTotalRecords { get; set; }

        public int iTotalDisplayRecords { get; set; }

        public IList<T> aaData { get; set; }

        public bool IsEmpty { get; set; }

        public string EmptyMessage { get; set; }
    }

    public static class JQueryDataTableExtensions
    {
        public static JQueryDataTableResult<T> ToJQueryDataTableResult<T>(this IEnumerable<T> rows, JQueryDataTableParamModel param, int totalRecords, int totalDisplayed, bool isEmpty, string emptyMessage)
        {
            return new JQueryDataTableResult<T>
            {
                sEcho = param == null ? null : param.sEcho,
                iTotalRecords = totalRecords,
                iTotalDisplayRecords = totalDisplayed,
                aaData = rows.ToList(),
                IsEmpty = isEmpty,
                EmptyMessage = isEmpty ? emptyMessage : null
            };
        }
    }
}
