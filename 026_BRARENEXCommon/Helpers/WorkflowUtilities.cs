using System.Linq;
using System.Net.Http;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Helpers of the back end's controllers for the requests they answer.
    /// </summary>
    public static class WorkflowUtilities
    {
        /// <summary>
        /// The first value of the request's header, or null when it has none.
        /// </summary>
        public static string GetParsedHeaderValue(HttpRequestMessage request, string headerName)
        {
            return request != null && request.Headers.TryGetValues(headerName, out var values) ? values.FirstOrDefault() : null;
        }
    }
}
