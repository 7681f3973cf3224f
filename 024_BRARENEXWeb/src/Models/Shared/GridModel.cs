using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Grid settings carried to the view; every member is an auto-property, so nothing here checks
    /// or fills a value and lists stay null unless the caller sets them.
    /// </summary>
    public class GridModel
    {
        public string PostbackUrl { get; set; }
        public List<GridColumns> Columns { get; set; }
        public List<object> Data { get; set; }
        /// <summary>
        /// Paging state kept apart from Data, which holds only the rows handed in.
        /// </summary>
        public GridPages Pages { get; set; }
        public string CurSortField { get; set; }
        public string CurSortOrder { get; set; }
        public string DateFormate { get; set; }
        public string ContextMenuClick { get; set; }
        public string RowDbClick { get; set; }
        public string DisableRow { get; set; }
        public string NoRecordMessage { get; set; }
        public List<ButtonModel> Buttons { get; set; }
    }
}
