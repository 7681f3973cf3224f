namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Net.Http;
    using System.Text;
    using BRARENEX.Common.Helpers;
    using Constants;

    #endregion

    /// <summary>
    /// Calls of the clients that set the route first (ApiUrl) and then post a body they have
    /// serialized themselves (CallPostMethod).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Properties

        /// <summary>
        /// Route of the next CallPostMethod, relative to the back end's root (e.g. "license").
        /// </summary>
        protected string ApiUrl { get; set; }

        #endregion

        #region Calls

        /// <summary>
        /// Posts json (JSON text) to ApiUrl and returns the back end's status and body.
        /// </summary>
        protected ApiResponse CallPostMethod(string json)
        {
            var route = ApiUrl ?? string.Empty;
            var url = Uri.IsWellFormedUriString(route, UriKind.Absolute)
                ? route
                : Config.ServiceRootUrl + "/" + route.TrimStart('/');
            var request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(json ?? string.Empty, Encoding.UTF8, "application/json")
            };
            var authToken = ServiceAuthentication.GetHeaderValue();
            if (authToken != null)
            {
                request.Headers.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
            }

            var response = ServiceClient.SendAsync(request).Result;
            var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
            return new ApiResponse { StatusCode = response.StatusCode, ResponseData = body ?? string.Empty };
        }

        #endregion
    }
}
