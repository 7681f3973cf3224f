using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using Newtonsoft.Json.Serialization;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The answers of the actions that build them without the request: 200 with the content as
    /// JSON (its names in camel case when asked), 404 or 400 with a message, 500 with an exception's.
    /// </summary>
    public static class HttpResponses
    {
        public static HttpResponseMessage Ok(object content, bool camelCase = false)
        {
            var formatter = new JsonMediaTypeFormatter();
            if (camelCase)
            {
                formatter.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            }
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new ObjectContent(content?.GetType() ?? typeof(object), content, formatter) };
        }

        public static HttpResponseMessage NotFound(string message)
        {
            return new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent(message ?? string.Empty) };
        }

        public static HttpResponseMessage BadRequest(string message)
        {
            return new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(message ?? string.Empty) };
        }

        /// <summary>
        /// 500 with the exception's message.
        /// </summary>
        public static HttpResponseMessage ServerError(System.Exception exception)
        {
            return new HttpResponseMessage(HttpStatusCode.InternalServerError) { Content = new StringContent(exception?.Message ?? string.Empty) };
        }
    }
}
