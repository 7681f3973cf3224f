using System;
using System.Net;
using BRARENEX.Workflow.Apis.Environment;

namespace BRARENEX.Workflow.Apis.Exceptions
{
    /// <summary>
    /// A failure an action names itself, with the status code it is answered with
    /// (BaseController.APIException).
    /// </summary>
    public class APIException : Exception
    {
        /// <summary>
        /// The record the request names does not exist (404).
        /// </summary>
        public static APIException RecordNotFound
        {
            get { return new APIException(RestStatusCodes.Error.NotFound.Message, HttpStatusCode.NotFound); }
        }

        public APIException(string message, HttpStatusCode statusCode)
            : base(message)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }

    /// <summary>
    /// A failure that carries the status text and HTTP status code it is answered with.
    /// </summary>
    public class HttpStatusException : Exception
    {
        public HttpStatusException(string status, HttpStatusCode statusCode)
            : base(status)
        {
            Status = status;
            StatusCode = statusCode;
        }

        public string Status { get; }

        public HttpStatusCode StatusCode { get; }
    }
}
