using System;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// Calls the back end's outside HTTP services (the ticket service at TicketServiceUrl): each call
    /// sends JSON and answers the service's response as it came.
    /// </summary>
    public static class HttpService
    {
        #region Fields

        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        #endregion

        #region Public methods

        /// <summary>
        /// GETs the URL, with the caller's token in the authToken header when one is given.
        /// </summary>
        public static HttpServiceResponse GetService(string url, string token = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Add("authToken", token);
            }
            return Send(request);
        }

        public static HttpServiceResponse PostService(string url, object body)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new ObjectContent<object>(body, new JsonMediaTypeFormatter()) });
        }

        public static HttpServiceResponse PutService(string url, object body)
        {
            return Send(new HttpRequestMessage(HttpMethod.Put, url) { Content = new ObjectContent<object>(body, new JsonMediaTypeFormatter()) });
        }

        public static HttpServiceResponse DeleteService(string url)
        {
            return Send(new HttpRequestMessage(HttpMethod.Delete, url));
        }

        #endregion

        #region Private methods

        private static HttpServiceResponse Send(HttpRequestMessage request)
        {
            return new HttpServiceResponse { HttpResponseMessage = _client.SendAsync(request).Result };
        }

        #endregion
    }

    /// <summary>
    /// What an outside HTTP service answered.
    /// </summary>
    public class HttpServiceResponse
    {
        public HttpResponseMessage HttpResponseMessage { get; set; }
    }
}
