/*
 * Describes one dynamic report definition with its owner, group, names and description.
 */
namespace BRARENEX.Web.Models.Reports
{
    using BRARENEX.Web.Models.Shared;

    public class DynamicReportsModel : TemplateModel
    {
        public int UserId { get;set; }

        public int GroupId { get;set; }

        public int DynamicReportId { get; set; }

        public string DynamicReportName { get; set; }

        public string SystemName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Defaults to true, so filtering is allowed unless turned off.
        /// </summary>
        public bool AllowFilters { get; set; } = true;
    }
}
