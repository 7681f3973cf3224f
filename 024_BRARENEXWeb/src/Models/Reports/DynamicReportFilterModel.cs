/*
 * Holds one dynamic report filter: its identifiers, a required DisplayName, list-valued condition
 * fields, and single-column fields with a name, data type and value.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Reports
{
    public class DynamicReportFilterModel : TemplateModel
    {
        public int FilterId { get; set; }
        public int UserId { get; set; }
        public int DynamicReportId { get; set; }
        /// <summary>
        /// DisplayName is the only property here with a validation attribute.
        /// </summary>
        [LocalizedRequired("quota-report", "JS1")]
        public string DisplayName { get; set; }
        /// <summary>
        /// CoulmnId and ColumnId (below) are separate properties, and binding goes by name, so
        /// renaming either changes which input fills it.
        /// </summary>
        public IList<int> CoulmnId { get; set; }
        public IList<string> Operator { get; set; }
        public IList<string> Value1 { get; set; }
        public IList<string> Value2 { get; set; }
        public bool IsEdit { get; set; }
        public int ReportId { get; set; }
        public int ColumnId { get; set; }
        public string ColumnName { get; set; }
        public string ColumnDataType { get; set; }
        public string FilterValue { get; set; }
    }
}
