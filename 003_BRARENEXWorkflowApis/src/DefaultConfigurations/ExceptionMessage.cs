using BRARENEX.Workflow.Apis.Helpers.Exceptions;

namespace BRARENEX.Workflow.Apis.DefaultConfigurations
{
    /// <summary>
    /// The messages the usage transactions refuse a request with.
    /// </summary>
    public static class ExceptionMessage
    {
        public const string UserNotExist = "The user does not exist.";

        public const string UserDiskUsageReportNotFound = "No disk usage is recorded for the user.";
    }

    /// <summary>
    /// A workflow step refused the request; the message says why.
    /// </summary>
    public class WorkflowException : HCException
    {
        public WorkflowException(string message) : base(message)
        {
        }
    }
}
