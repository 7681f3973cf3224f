using System;
using System.Net;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The way the billing controllers run an action (ExecuteMethod, then ExecutionResult.PostProcess) and answer
    /// its failures (TimeoutException, APIException, GeneralException).
    /// </summary>
    public partial class BaseController
    {
        #region Execution

        private ExecutionResult _executionResult;

        /// <summary>
        /// What the last ExecuteMethod of this request ran into; PostProcess answers from it.
        /// </summary>
        protected ExecutionResult ExecutionResult
        {
            get { return _executionResult ?? (_executionResult = new ExecutionResult(Request)); }
        }

        /// <summary>
        /// Runs the action's work; an exception it throws is kept for ExecutionResult.PostProcess, which answers it.
        /// </summary>
        protected void ExecuteMethod(Action method)
        {
            ExecuteMethod(() =>
            {
                method();
                return null;
            }, out object result);
        }

        /// <summary>
        /// Runs the action's work and hands back what it returns (null when it throws; the exception is kept for
        /// ExecutionResult.PostProcess, which answers it).
        /// </summary>
        protected void ExecuteMethod(Func<object> method, out object result)
        {
            result = null;
            try
            {
                result = method();
            }
            catch (Exception exception)
            {
                ExecutionResult.Failure = ExceptionDispatchInfo.Capture(exception);
            }
        }

        /// <summary>
        /// The account whose billing the caller keeps: the caller's own, or its owner's for a sub-admin.
        /// </summary>
        protected int GetUserOwnerId()
        {
            return ApiUserOwnerId;
        }

        #endregion

        #region Failures

        /// <summary>
        /// The answer to a request the back end gave up on waiting for (408).
        /// </summary>
        protected Exception TimeoutException(TimeoutException exception)
        {
            return Failure(HttpStatusCode.RequestTimeout, exception.Message);
        }

        /// <summary>
        /// The answer to a failure the action names itself (its status code and message).
        /// </summary>
        protected Exception APIException(Exceptions.APIException exception)
        {
            return Failure(exception.StatusCode, exception.Message);
        }

        /// <summary>
        /// The answer to any other failure, as the unhandled-exception filter gives it (417 with the message).
        /// </summary>
        protected Exception GeneralException(Exception exception)
        {
            return Failure(HttpStatusCode.ExpectationFailed, exception.Message);
        }

        private Exception Failure(HttpStatusCode statusCode, string message)
        {
            return new HttpResponseException(Request.CreateResponse(statusCode, new TransactionMessageDto { Messages = { message } }));
        }

        #endregion
    }

    /// <summary>
    /// The outcome of a controller's ExecuteMethod, turned into the response by PostProcess.
    /// </summary>
    public class ExecutionResult
    {
        private readonly HttpRequestMessage _request;

        public ExecutionResult(HttpRequestMessage request)
        {
            _request = request;
        }

        /// <summary>
        /// The exception the work threw, if it threw one.
        /// </summary>
        public ExceptionDispatchInfo Failure { get; set; }

        /// <summary>
        /// Answers the status code (with the result as its body when there is one); when the work threw, its
        /// exception is thrown again here, for the controller's exception filter to answer.
        /// </summary>
        public HttpResponseMessage PostProcess(HttpStatusCode statusCode, object result = null)
        {
            Failure?.Throw();
            return result == null ? _request.CreateResponse(statusCode) : _request.CreateResponse(statusCode, result);
        }
    }
}
