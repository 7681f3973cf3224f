/*
 * Turns a list of entities into an HTML table. A GridModel is either built empty and filled
 * through its properties, or built from an IGridSource, whose columns and entities it copies into
 * lists. RenderToHtml writes a header of encoded column names and then one row per entity through
 * RenderRow. RenderRow reads each column's value with DisplayLink.ValueOf and adds Link's output
 * in an extra cell when Link is set. The paging members compare TotalCount with the number of
 * loaded items, so Data can hold just one page of the records.
 */
using BRARENEX.Web.Common;
using System.Text;
using System.Linq;
using System.Collections;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Shared
{
    public class GridModel
    {
        public string PostbackUrl { get; set; }
        public List<GridColumns> Columns { get; set; }
        public List<object> Data { get; set; }
        public GridPages Pages { get; set; }
        public string CurSortField { get; set; }
        public string CurSortOrder { get; set; }
        public string DateFormate { get; set; }
        public string ContextMenuClick { get; set; }
        public string RowDbClick { get; set; }
        public string DisableRow { get; set; }
        public string NoRecordMessage { get; set; }
        public List<ButtonModel> Buttons { get; set; }
        /// <summary>
        /// The row a grid shows when it holds no entity.
        /// </summary>
        public const string EmptyGridMessage = "Sorry! The search criteria you provided did not find any results.";

        public GridModel()
        {
        }

        public GridModel(IGridSource source)
        {
            // The lists are built here, so the source's sequences are read once, at construction;
            // a null source or null Columns throws.
            Columns = source.Columns.ToList();
            Data = source.GridEntities.Cast<object>().ToList();
            TotalCount = source.TotalRecordCount;
        }

        public int TotalCount { get; set; }

        /// <summary>
        /// The link each row ends with (to the entity's page), or none.
        /// </summary>
        public DisplayLink Link { get; set; }

        /// <summary>
        /// True only when more records exist than are loaded: TotalCount 25 with 10 items in Data
        /// gives true, and a null Data always gives false.
        /// </summary>
        public bool AllowPaging => Data != null && TotalCount > Data.Count;

        /// <summary>
        /// A new list is built on each read, and its last option shows every record; it can repeat
        /// a fixed size, so TotalCount 20 gives 10, 20, 50, 20.
        /// </summary>
        public IList<int> PageSizeOptions => new List<int> { 10, 20, 50, TotalCount };

        /// <summary>
        /// Each entity as an HTML table row; the empty grid's message alone when there is none.
        /// </summary>
        public IEnumerable<string> Rows
        {
            get
            {
                // The message is returned as plain, unencoded text; RenderToHtml writes its own
                // encoded empty row, so it never uses this branch.
                if (Data == null || Data.Count == 0)
                    return new[] { NoRecordMessage ?? EmptyGridMessage };
                return Data.Select(RenderRow).ToList();
            }
        }

        public GridModel AsGridModel()
        {
            return this;
        }

        /// <summary>
        /// Sets both values on this same instance and returns it, so the call can be chained.
        /// </summary>
        public GridModel AsGridModel(string postbackUrl, DisplayLink link)
        {
            PostbackUrl = postbackUrl;
            Link = link;
            return this;
        }

        /// <summary>
        /// The grid as an HTML table.
        /// </summary>
        public string RenderToHtml()
        {
            var html = new StringBuilder("<table class=\"table table-striped grid\"><thead><tr>");
            foreach (var column in Columns ?? new List<GridColumns>())
                html.Append("<th>").Append(HttpUtility.HtmlEncode(column.DisplayName)).Append("</th>");
            // This empty header cell matches the link cell that RenderRow adds to each row.
            if (Link != null)
                html.Append("<th></th>");
            html.Append("</tr></thead><tbody>");
            if (Data == null || Data.Count == 0)
                html.Append("<tr><td colspan=\"").Append((Columns?.Count ?? 0) + 1).Append("\">").Append(HttpUtility.HtmlEncode(NoRecordMessage ?? EmptyGridMessage)).Append("</td></tr>");
            else
                foreach (var row in Rows)
                    html.Append(row);
            return html.Append("</tbody></table>").ToString();
        }

        private string RenderRow(object entity)
        {
            var html = new StringBuilder("<tr>");
            foreach (var column in Columns ?? new List<GridColumns>())
                html.Append("<td>").Append(HttpUtility.HtmlEncode(DisplayLink.ValueOf(entity, column.ColName))).Append("</td>");
            if (Link != null)
                html.Append("<td>").Append(Link.Render(entity)).Append("</td>");
            return html.Append("</tr>").ToString();
        }
    }

    /// <summary>
    /// The entities a grid shows, with its columns (a property path each).
    /// </summary>
    public interface IGridSource
    {
        IEnumerable<GridColumns> Columns { get; }
        IEnumerable GridEntities { get; }
        int TotalRecordCount { get; }
    }
}
