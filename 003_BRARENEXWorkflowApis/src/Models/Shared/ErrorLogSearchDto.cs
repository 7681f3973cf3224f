#region

using System;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Paged error search filters. ErrorLogId is a string here, matching ErrorLogDto; UserId and
    /// DateAdded cannot be null and read as 0 or DateTime.MinValue when the caller omits them.
    /// </summary>
    public class ErrorLogSearchDto : PaginationDto
    {
        /// <summary>
        ///     ErrorLogId
        /// </summary>
        public string ErrorLogId { get; set; }

        /// <summary>
        ///     ExceptionMsg
        /// </summary>
        public string ExceptionMsg { get; set; }

        /// <summary>
        ///     IncidentId
        /// </summary>
        public string IncidentId { get; set; }

        /// <summary>
        ///     UserId
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        ///     UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///     DateAdded
        /// </summary>
        public DateTime DateAdded { get; set; }
        /// <summary>
        ///     Status: the deleted flag of the records to list
        /// </summary>
        public bool Status { get; set; }
    }
}
