using System;
using System.Net;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Web.Http;
using BRARENEX.Common.Exceptions;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The failures of the actions that catch their exceptions (HandleException), answered by the
    /// controllers' exception filter (UnhandledExceptionAttribute).
    /// </summary>
    public partial class BaseController
    {
        /// <summary>
        /// Logs the failure and throws it on, with its stack, for the exception filter to answer
        /// (an action that keeps its response instead of this one still answers the failure).
        /// </summary>
        protected HttpResponseMessage HandleException(Exception exception)
        {
            Logger.Error(exception);
            ExceptionDispatchInfo.Capture(exception).Throw();
            throw exception;
        }

        /// <summary>
        /// A transaction's result; its refusal is thrown as a bad request with its message.
        /// </summary>
        protected static T Succeeded<T>(T status) where T : StatusDto
        {
            if (status == null || !status.IsSuccess)
            {
                throw new BadRequestException(status?.Message ?? Resources.Messages.Failure);
            }
            return status;
        }

        /// <summary>
        /// Answers 404 with the message (as reason phrase and body) when the condition holds.
        /// </summary>
        protected void ThrowNotFoundResponseIf(Func<bool> condition, string message)
        {
            if (condition())
            {
                throw new HttpResponseException(ApiResponse(HttpStatusCode.NotFound, message, message));
            }
        }
    }
}
