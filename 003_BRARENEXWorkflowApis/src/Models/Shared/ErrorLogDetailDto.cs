/*
 * Holds one stored error log entry: the user, where it happened, what was passed in and the
 * exception text recorded, with the time it was added.
 */
using System;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ErrorLogDetailDto : StatusDto
    {
        //Properties
        public int ErrorLogId { get; set; }
        public int UserId { get; set; }
        public string SourceName { get; set; }
        public string MethodName { get; set; }
        public string InputParams { get; set; }
        public string ExceptionMsg { get; set; }
        public string InnerExceptionMsg { get; set; }
        public string ExceptionType { get; set; }
        public string StackTrace { get; set; }
        /// <summary>
        /// Being a non-nullable DateTime, an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateAdded { get; set; }
    }
}
