using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Widget
{
    /// <summary>
    /// One dashboard widget: what it shows (Url) and where it sits on the dashboard grid.
    /// </summary>
    public class WidgetModel : StatusModel
    {
        public int WidgetId { get; set; }
        public string SystemName { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public int DisplayIndex { get; set; }
        public int UserRoleId { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public string ColClasses { get; set; }
    }
}
