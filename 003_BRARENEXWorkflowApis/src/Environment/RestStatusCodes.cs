using System.Linq;
using BRARENEX.Workflow.Apis.Helper.Enums;

namespace BRARENEX.Workflow.Apis.Environment
{
    /// <summary>
    /// Codes and texts of the answers the REST API gives on its error page.
    /// </summary>
    public static class RestStatusCodes
    {
        /// <summary>
        /// One answer: its code and its text.
        /// </summary>
        public class RestStatus
        {
            public RestStatus(string code, string message)
            {
                Code = code;
                Message = message;
            }

            public string Code { get; }

            public string Message { get; }
        }

        /// <summary>
        /// The error answers.
        /// </summary>
        public static class Error
        {
            public static readonly RestStatus AuthorizationDeny = new RestStatus(ErrorCodes.AuthenticationFailed, "Authorization denied.");

            public static readonly RestStatus PermissioneDeny = new RestStatus(ErrorCodes.InvalidAccess, "Permission denied.");

            public static readonly RestStatus NotFound = new RestStatus(ErrorCodes.NotFound, "The requested resource was not found.");

            public static readonly RestStatus ServerError = new RestStatus(ErrorCodes.ServerError, "An error occurred while processing the request.");

            /// <summary>
            /// Finds the error answer with the given code; an unknown code gives the general server error.
            /// </summary>
            public static RestStatus Find(string code)
            {
                return new[] { AuthorizationDeny, PermissioneDeny, NotFound, ServerError }
                    .FirstOrDefault(s => s.Code == code) ?? ServerError;
            }
        }
    }
}
