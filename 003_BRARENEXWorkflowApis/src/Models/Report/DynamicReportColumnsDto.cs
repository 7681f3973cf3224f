namespace BRARENEX.Workflow.Apis.Models.Report
{
    using System.Collections.Generic;

    /// <summary>
    /// One column of a dynamic report: the form element (or the user's own column) it shows, its
    /// caption, and whether it is listed and/or used in the report's criteria.
    /// </summary>
    public class DynamicReportColumnsDto
    {
        public int Id { get; set; }
        public int DynamicReportId { get; set; }
        public int ElementColumnId { get; set; }
        public string DynamicReportName { get; set; }
        public int? DbElementId { get; set; }
        public int FormId { get; set; }
        public string FormName { get; set; }
        public string Caption { get; set; }
        public int DynamicReportTypeId { get; set; }
        public bool IsCriteriaExpression { get; set; }
        public bool IsColumnInList { get; set; }
    }

    /// <summary>
    /// A form database a dynamic report reads, with the report's elements of it.
    /// </summary>
    public class AdvDynamicReportDatabaseDto
    {
        public int Id { get; set; }
        public int FormId { get; set; }
        public string FormName { get; set; }
        public List<AdvDynamicReportFormElementDto> AdvDynamicReportFormElements { get; set; }
    }

    /// <summary>
    /// A form element a dynamic report shows or filters on.
    /// </summary>
    public class AdvDynamicReportFormElementDto
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public int FormId { get; set; }
        public string FormName { get; set; }
        public int DbElementId { get; set; }
        public bool IsCriteriaExpression { get; set; }
        public bool IsColumnInList { get; set; }
        public int DynamicReportTypeId { get; set; }
    }

    /// <summary>
    /// What a dynamic report covers (its DynamicReportScopeId).
    /// </summary>
    public enum DynamicReportScopes
    {
        Form = 1
    }

    /// <summary>
    /// A form report's kind (ReportTypeId): over the form's meta elements or its user elements.
    /// </summary>
    public enum ReportTypes
    {
        FormMetaElements = 1,
        FormUserElements = 2
    }

    /// <summary>
    /// How a report search reads its user and string: INCLUDE adds the user's own reports to the
    /// public ones, IN matches the search string in the name.
    /// </summary>
    public enum SearchModes
    {
        NONE = 0,
        INCLUDE = 1,
        IN = 2
    }

    /// <summary>
    /// The control types of a form's user elements (ControlTypeId); sections hold no value.
    /// </summary>
    public enum FormUserControlTypes
    {
        Sections = 1
    }

    /// <summary>
    /// The names of the data filters a unit of work can be opened without.
    /// </summary>
    public static class FiltersNames
    {
        public const string DynamicReportFilter = "DynamicReportFilter";
    }

    /// <summary>
    /// The sort columns of the dynamic reports' list that are not the report's own, and the sort
    /// directions' suffixes.
    /// </summary>
    public static class DynamicReportColumns
    {
        public const string UserName = "UserName";
        public const string FilteredUserName = "FilteredUserName";
        public const string OrderAscending = " ASC";
        public const string OrderDescending = " DESC";
    }
}
