using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// A grid as the JSON its page's script fills a table from: the column headers and the rows.
    /// </summary>
    public static class GridJsonModelBinder
    {
        public static GridJsonModel BindModel(GridModel grid)
        {
            return new GridJsonModel
            {
                Columns = (grid.Columns ?? new List<GridColumns>()).Select(c => c.DisplayName).ToList(),
                Rows = grid.Data == null || grid.Data.Count == 0 ? new List<string>() : grid.Rows.ToList(),
                NoRecordMessage = grid.NoRecordMessage ?? GridModel.EmptyGridMessage,
                TotalCount = grid.TotalCount
            };
        }

        /// <summary>
        /// A grid of auditable entities (those with who added and changed them), bound as any grid.
        /// </summary>
        public static GridJsonModel BindAuditableEntityModel(GridModel grid)
        {
            return BindModel(grid);
        }
    }

    /// <summary>
    /// The JSON form of a grid.
    /// </summary>
    public class GridJsonModel
    {
        public IList<string> Columns { get; set; }
        public IList<string> Rows { get; set; }
        public string NoRecordMessage { get; set; }
        public int TotalCount { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// The grid's records as the page shows them: the empty grid's message where it has none of its own.
    /// </summary>
    public static class GridLocalizer
    {
        public static GridModel GetGridModelRecords(GridModel grid)
        {
            grid.NoRecordMessage = grid.NoRecordMessage ?? GridModel.EmptyGridMessage;
            return grid;
        }
    }
}
