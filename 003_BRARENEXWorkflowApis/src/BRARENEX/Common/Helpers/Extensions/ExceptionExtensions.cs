using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Common.Helpers.Extensions
{
    /// <summary>
    /// The answer of an action that failed with the exception: the status given (500 unless
    /// told) with the exception's message.
    /// </summary>
    public static class ExceptionExtensions
    {
        public static HttpResponseMessage ToErrorResponse(this Exception exception, HttpStatusCode statusCode = HttpStatusCode.InternalServerError)
        {
            return new HttpResponseMessage(statusCode)
            {
                Content = new ObjectContent<StatusDto>(new StatusDto { IsSuccess = false, Message = exception.Message, ErrorDesc = exception.Message }, new JsonMediaTypeFormatter())
            };
        }
    }
}
