/*
 * Describes one widget: its system name, description, URL and display order, plus its column and
 * row placement, the user role it belongs to, and the status fields inherited from StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.Widget
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;

    public class WidgetDto : StatusDto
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
        /// <summary>
        /// Each widget also carries a record count of its own, separate from the one on WidgetsDto.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
