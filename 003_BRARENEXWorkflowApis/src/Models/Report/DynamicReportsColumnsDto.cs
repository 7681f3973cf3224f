/*
 * Returns a report's columns and derives from StatusDto. It has two separate collections,
 * DynamicReportColumns of DynamicReportColumnsDto and DynamicReportsColumn of
 * DynamicReportColumnDto, and nothing here keeps them in step.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;
    using Shared;

    public class DynamicReportsColumnsDto : StatusDto
    {
        /// <summary>
        /// The report's columns and the number the next added column is named with.
        /// </summary>
        public List<DynamicReportColumnsDto> DynamicReportColumns { get; set; }
        public int ReportColumnCounter { get; set; }

        private IList<DynamicReportColumnDto> dynamicReportsColumn;
        /// <summary>
        /// TotalRecords and ReportColumnCounter are plain ints set by callers, and neither is
        /// computed from either collection.
        /// </summary>
        private int totalRecords;
        public IList<DynamicReportColumnDto> DynamicReportsColumn
        {
            get { return this.dynamicReportsColumn; }
            set { this.dynamicReportsColumn = value; }
        }

        public int TotalRecords
        {
            get { return this.totalRecords; }
            set { this.totalRecords = value; }
        }
    }
}
