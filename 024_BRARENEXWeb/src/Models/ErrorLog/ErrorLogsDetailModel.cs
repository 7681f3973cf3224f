/*
 * Holds one logged exception for display: its source, method, input parameters, messages, type and
 * stack trace, plus the user and log ids.
 */
namespace BRARENEX.Web.Models.ErrorLog
{
    using BRARENEX.Web.Models.Shared;

    public class ErrorLogsDetailModel : TemplateModel
    {
        /// <summary>
        /// Set separately from the flat fields below.
        /// </summary>
        public ErrorLogModel ErrorLogInfo { get; set; }
        public int ErrorLogId { get; set; }
        public int UserId { get; set; }
        public string SourceName { get; set; }
        public string MethodName { get; set; }
        public string InputParams { get; set; }
        public string ExceptionMsg { get; set; }
        public string InnerExceptionMsg { get; set; }
        public string ExceptionType { get; set; }
        public string StackTrace { get; set; }
    }
}
