/*
 * Describes a dynamic report and derives from StatusDto. It holds two sets of identity fields, Id
 * and Name alongside DynamicReportId and DynamicReportName, plus user and group ids and settings.
 * Every member is a plain settable value, so setting one of a pair does not update the other.
 */
namespace BRARENEX.Workflow.Apis.Models.Report
{
    using Shared;

    public class DynamicReportsDto : StatusDto
    {
        /// <summary>
        /// The report (Id), its name, type, form, solution, owner and account element, whether it is
        /// public, the list's sort, and its filters.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsPublic { get; set; }
        public string UserName { get; set; }
        public int CreatedBy { get; set; }
        public int ReportTypeId { get; set; }
        public int DynamicReportTypeId { get; set; }
        public int DynamicReportAccountElementId { get; set; }
        /// <summary>
        /// AccountNo is a nullable Guid, so it stays null when no account is given, while the int
        /// ids default to 0.
        /// </summary>
        public System.Guid? AccountNo { get; set; }
        public string FormName { get; set; }
        public string SolutionName { get; set; }
        /// <summary>
        /// SortColumn and SortDirection are free strings, and nothing here checks them against the
        /// report's columns or against a set of directions.
        /// </summary>
        public string SortColumn { get; set; }
        public string SortDirection { get; set; }
        /// <summary>
        /// The filter list stays null until assigned, so readers must allow for null as well as for
        /// an empty list.
        /// </summary>
        public System.Collections.Generic.List<DynamicReportFilterDto> DynamicReportFilters { get; set; }

        private int userId;
        private int groupId;
        private int dynamicReportId;
        private string dynamicReportName;
        private string systemName;
        private string description;
        /// <summary>
        /// AllowedUserRoles is a single string, not a collection of roles.
        /// </summary>
        private string allowedUserRoles;
        private bool allowFilters;
        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        public int GroupId
        {
            get { return this.groupId; }
            set { this.groupId = value; }
        }

        public int DynamicReportId
        {
            get { return this.dynamicReportId; }
            set { this.dynamicReportId = value; }
        }

        public string DynamicReportName
        {
            get { return this.dynamicReportName; }
            set { this.dynamicReportName = value; }
        }

        public string SystemName
        {
            get { return this.systemName; }
            set { this.systemName = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public string AllowedUserRoles
        {
            get { return this.allowedUserRoles; }
            set { this.allowedUserRoles = value; }
        }

        public bool AllowFilters
        {
            get { return this.allowFilters; }
            set { this.allowFilters = value; }
        }
    }
}
