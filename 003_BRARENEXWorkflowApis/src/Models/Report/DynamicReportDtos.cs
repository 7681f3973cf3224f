using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class DynamicReportResultSearchDto : PaginationDto
    {
        public int UserId { get; set; }
        public int FilterId { get; set; }
       
        [Required]
        public string DynamicReportName { get; set; }

    }

    public class DynamicReportsSearchDto : PaginationDto
    {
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
        public IList<DynamicReportsDto> DynamicReports { get; set; }

        /// <summary>
        /// TotalRecords counts all matches, not just the page returned.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class DynamicReportFilterDto : StatusDto
    {
        public int FilterId { get; set; }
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
        public IList<DynamicReportFilterDto> Filters { get; set; }
        /// <summary>
        /// Total Records
        /// </summary>
        public int TotalRecords { get; set; }

    }




}
