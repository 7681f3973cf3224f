using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Shared.Enums;

namespace BRARENEX.Workflow.Apis.Providers
{
    /// <summary>
    /// Turns an API status code into the HttpResponseException a transaction throws to refuse a
    /// call: an invalid input answers 400, a failure while processing 500; the body carries the
    /// code, its name and the detail given.
    /// </summary>
    public static class HttpResponseExceptionHelper
    {
        public static HttpResponseException GetHttpResponseException(ApiStatusCodes code, string detail = null)
        {
            var status = code == ApiStatusCodes.ErrorOccuredWhileProcessing ? HttpStatusCode.InternalServerError
                : code == ApiStatusCodes.Success ? HttpStatusCode.OK
                : HttpStatusCode.BadRequest;
            var response = new HttpResponseMessage(status)
            {
                Content = new ObjectContent<object>(new { ApiStatusCode = (int)code, Message = code.ToString(), Detail = detail },
                    new System.Net.Http.Formatting.JsonMediaTypeFormatter())
            };
            return new HttpResponseException(response);
        }
    }
}
