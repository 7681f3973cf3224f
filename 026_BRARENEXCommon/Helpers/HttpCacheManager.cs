using System;
using System.Net.Http;
using System.Web;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// How long a client may keep an answer.
    /// </summary>
    public static class HttpCacheManager
    {
        /// <summary>
        /// Lets the caller keep the answer to the request for the time given (private, max-age),
        /// through the web host's response.
        /// </summary>
        public static void SetCacheControl(HttpRequestMessage request, TimeSpan maxAge)
        {
            var response = HttpContext.Current?.Response;
            if (response != null)
            {
                response.Cache.SetCacheability(HttpCacheability.Private);
                response.Cache.SetMaxAge(maxAge);
            }
        }
    }
}
