/*
 * Holds one column of a dynamic report, linked by report id, with its names, type and flags.
 */
namespace BRARENEX.Web.Models.Reports
{
    using BRARENEX.Web.Models.Shared;

    public class DynamicReportColumnModel : TemplateModel
    {
        public int DynamicReportId { get; set; }

        public int ColoumnId { get; set; }

        public string DisplayName { get; set; }

        public string ColumnAlias { get; set; }

        public string ColumnType { get; set; }

        /// <summary>
        /// Defaults to true, as does ShowOnReport.
        /// </summary>
        public bool AllowSearch { get; set; } = true;

        public bool ShowOnReport { get; set; } = true;

    }
}
