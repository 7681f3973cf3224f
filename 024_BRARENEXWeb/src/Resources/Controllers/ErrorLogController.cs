namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's error logs (ErrorLogsController, prefix "error-logs"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ErrorLogController
    {
        public const string GetErrorLogDetail = "error-logs/{errorLogId}";
        public const string GetAllErrorLog = "error-logs";
        public const string DeleteExceptionLog = "error-logs";
    }
}
