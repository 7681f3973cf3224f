using System.Linq;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Environment
{
    /// <summary>
    /// Extensions of the incoming request.
    /// </summary>
    public static class RequestExtensions
    {
        /// <summary>
        /// Whether the caller asks for (or sends) JSON.
        /// </summary>
        public static bool IsJsonRequest(this HttpRequestMessage request)
        {
            var accepts = request.Headers.Accept.Any(a => a.MediaType != null && a.MediaType.Contains("json"));
            var contentType = request.Content?.Headers.ContentType?.MediaType;
            return accepts || (contentType != null && contentType.Contains("json"));
        }
    }
}
