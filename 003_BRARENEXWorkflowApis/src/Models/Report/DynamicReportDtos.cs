using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class DynamicReportResultSearchDto : PaginationDto
    {
        /// <summary>
        /// The report asked for, the criteria (an expression over its rows) when IsCriteriaExpression,
        /// and the first row of the page.
        /// </summary>
        public int DynamicReportId { get; set; }
        public bool IsCriteriaExpression { get; set; }
        public string Criteria { get; set; }
        public int? PageIndex { get; set; }

        public int UserId { get; set; }
        public int FilterId { get; set; }
       
        [Required]
        public string DynamicReportName { get; set; }

    }

    public class DynamicReportsSearchDto : PaginationDto
    {
        /// <summary>
        /// Which reports are listed: their scope and type (a form's), the form or solution, the
        /// caller (LoginUserId) and the user filtered on, how the search string is used, whether only
        /// public ones, the sort and the first row of the page.
        /// </summary>
        public DynamicReportScopes ScopeId { get; set; }
        public ReportTypes ReportType { get; set; }
        public int? FormId { get; set; }
        public int? SolutionId { get; set; }
        public int LoginUserId { get; set; }
        public bool? FilterByUser { get; set; }
        public SearchModes Mode { get; set; }
        public string SearchString { get; set; }
        public bool? IsPublic { get; set; }
        public string SortColumn { get; set; }
        public string SortDirection { get; set; }
        public int? PageIndex { get; set; }

        /// <summary>
        /// Required on a non-nullable int does not catch an omitted value, because a missing
        /// GroupId binds as zero.
        /// </summary>
        [Required]
        public int GroupId { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps UserId out of data-contract serialization, so the value has to be
        /// set on the server side.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

    }


    public class DynamicReportsListDto : StatusDto
    {
        /// <summary>
        /// One page of the reports, with its sort, first row, size and the number of reports found.
        /// </summary>
        public List<DynamicReportsDto> DynamicReportsList { get; set; }
        public string SortOn { get; set; }
        public int? PageIndex { get; set; }
        public int? PageSize { get; set; }
        public int RecordCount { get; set; }

        public IList<DynamicReportsDto> DynamicReports { get; set; }

        /// <summary>
        /// TotalRecords counts all matches, not just the page returned.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class DynamicReportFilterDto : StatusDto
    {
        /// <summary>
        /// The filter (Id and DynamicReportFilterId both name it), its name, criteria, who made and
        /// last changed it, the user it filters on, and whether it is public.
        /// </summary>
        public int Id { get; set; }
        public int DynamicReportFilterId { get; set; }
        public string Name { get; set; }
        public string FilterCriteria { get; set; }
        public string FilteredUserName { get; set; }
        public int CreatedBy { get; set; }
        public int? UpdatedBy { get; set; }
        public bool IsPublic { get; set; }

        public int FilterId { get; set; }

        /// <summary>
        /// The panel's one column (an element of the report) and the value it filters it by.
        /// </summary>
        public int ColumnId { get; set; }
        public string ColumnName { get; set; }
        public string FilterValue { get; set; }
        public int DynamicReportId { get; set; }
        /// <summary>
        /// Filter Name 
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Coulmn Id 
        /// </summary>
        public IList<int> CoulmnId { get; set; }
        /// <summary>
        /// Operator 
        /// </summary>
        public IList<string> Operator { get; set; }
        /// <summary>
        /// Value 1
        /// </summary>
        public IList<string> Value1 { get; set; }
        /// <summary>
        /// Value 2
        /// </summary>
        public IList<string> Value2 { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// AddedBy is left out of data-contract serialization and has to be assigned by the server.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
    }

    public class DynamicReportFilterListDto : StatusDto
    {
        /// <summary>
        /// The report's filters and the columns a filter can be made on.
        /// </summary>
        public List<DynamicReportFilterDto> DynamicReportFilters { get; set; }
        public List<DynamicReportColumnsDto> AvailableColumns { get; set; }

        public IList<DynamicReportFilterDto> Filters { get; set; }
        /// <summary>
        /// Total Records
        /// </summary>
        public int TotalRecords { get; set; }

    }




}
