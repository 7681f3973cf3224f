/*
 * Describes one column of a dynamic report: the report it belongs to by DynamicReportId, its
 * ColoumnId, a display name and an alias, its type as a string, and two flags. It derives from
 * StatusDto, and every value is stored as given with no checks.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using Shared;
    public class DynamicReportColumnDto : StatusDto
    {
        private int dynamicReportId;
        private int coloumnId;
        private string displayName;
        private string columnAlias;
        /// <summary>
        /// ColumnType is free text, and nothing here limits it to a set of values.
        /// </summary>
        private string columnType;
        /// <summary>
        /// Both flags default to false when a caller does not set them.
        /// </summary>
        private bool allowSearch;
        private bool showOnReport;
        public int DynamicReportId
        {
            get { return this.dynamicReportId; }
            set { this.dynamicReportId = value; }
        }

        public int ColoumnId
        {
            get { return this.coloumnId; }
            set { this.coloumnId = value; }
        }

        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        public string ColumnAlias
        {
            get { return this.columnAlias; }
            set { this.columnAlias = value; }
        }

        public string ColumnType
        {
            get { return this.columnType; }
            set { this.columnType = value; }
        }

        public bool AllowSearch
        {
            get { return this.allowSearch; }
            set { this.allowSearch = value; }
        }

        public bool ShowOnReport
        {
            get { return this.showOnReport; }
            set { this.showOnReport = value; }
        }
    }
}
