/*
 * Builds HTTP responses from an incoming Web API request, mostly error replies whose body is a
 * JSON-serialized StatusDto with a code from ErrorCodes or from the caller. OkResponse and
 * NotFoundResponse go through request.CreateResponse and so through the configured formatters; the
 * other methods build HttpResponseMessage themselves and serialize with Json.NET into
 * StringContent, so content negotiation does not apply.
 */
using System.Net;
using System.Net.Http;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Helper
{
    public static class HttpRequestMessageExtensions
    {
        /// <summary>
        /// 200 with the value as the body.
        /// </summary>
        public static HttpResponseMessage OkResponse<T>(this HttpRequestMessage request, T value)
        {
            return request.CreateResponse(HttpStatusCode.OK, value);
        }

        /// <summary>
        /// 404 without a body.
        /// </summary>
        public static HttpResponseMessage NotFoundResponse(this HttpRequestMessage request)
        {
            return request.CreateResponse(HttpStatusCode.NotFound);
        }

        public static HttpResponseMessage CreateNotFoundResponse(this HttpRequestMessage request, string errorCode)
        {
            var messageResponse = new HttpResponseMessage(HttpStatusCode.NotFound);
            // Only this method adds these browser security headers and registers the response for
            // disposal together with the request.
            messageResponse.Headers.Add("X-Frame-Options", "SAMEORIGIN");
            messageResponse.Headers.Add("X-Content-Type-Options", "nosniff");
            messageResponse.Headers.Add("X-XSS-Protection", "1; mode=block");
            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(new StatusDto { StatusCode = errorCode }));
            request.RegisterForDispose(messageResponse);
            return messageResponse;
        }

        public static HttpResponseMessage CreateInvalidAccessResponse(this HttpRequestMessage request)
        {
            // The request serves only as the extension target; the 403 body always carries
            // ErrorCodes.InvalidAccess.
            var messageResponse = new HttpResponseMessage(HttpStatusCode.Forbidden);
            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(new StatusDto { StatusCode = ErrorCodes.InvalidAccess }));
            return messageResponse;
        }

        /// <summary>
        /// The default errorCode is the same string ErrorCodes.InvalidAccess holds, and an
        /// errorDetail left null goes into StatusDetail as null.
        /// </summary>
        public static HttpResponseMessage CreateBadRequestResponse(this HttpRequestMessage request, string errorDetail = null, string errorCode = "10001030")
        {
            var messageResponse = new HttpResponseMessage(HttpStatusCode.BadRequest);
            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(new StatusDto { StatusCode = errorCode, StatusDetail = errorDetail }));
            return messageResponse;
        }

        public static HttpResponseMessage CreateUnAuthResponse(this HttpRequestMessage request, StatusDto _status = null)
        {
            var messageResponse = new HttpResponseMessage(HttpStatusCode.Unauthorized);
            StatusDto status = new StatusDto();

            // A caller-supplied status is serialized unchanged; only when none is given is a
            // default built, with the AuthenticationFailed code and a fixed detail text.
            if (_status == null)
            {
                status.StatusCode = ErrorCodes.AuthenticationFailed;
                status.StatusDetail = "Authentication Failed.";
                _status = status;
            }

            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(_status));
            return messageResponse;
        }

        /// <summary>
        /// Sends 409 with only StatusCode set; callers that omit errorCode get the literal default,
        /// which is not read from ErrorCodes.
        /// </summary>
        public static HttpResponseMessage CreateConflictResponse(this HttpRequestMessage request, string errorCode = "10001060")
        {
            StatusDto status = new StatusDto();
            status.StatusCode = errorCode;

            var messageResponse = new HttpResponseMessage(HttpStatusCode.Conflict);
            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(status));
            return messageResponse;
        }

        public static HttpResponseMessage CreatePreConditionFailedResponse(this HttpRequestMessage request, string errorCode, string errorDesc = "")
        {
            StatusDto status = new StatusDto();
            status.StatusCode = errorCode;
            // errorDesc defaults to an empty string, so StatusDetail is empty rather than null
            // when the caller gives no description.
            status.StatusDetail = errorDesc;

            var messageResponse = new HttpResponseMessage(HttpStatusCode.PreconditionFailed);
            messageResponse.Content = new StringContent(JsonConvert.SerializeObject(status));

            return messageResponse;
        }
    }
}
