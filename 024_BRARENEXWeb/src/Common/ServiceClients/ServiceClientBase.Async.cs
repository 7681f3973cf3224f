namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using BRARENEX.Common.Helpers;
    using Constants;
    using Newtonsoft.Json;

    #endregion

    /// <summary>
    /// The calls of the clients that serialize their own JSON and read the reply themselves: each
    /// returns the back end's reply as it came, status code included. A route may be absolute or
    /// relative to the back end's root (Config.ServiceRootUrl).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Raw calls

        /// <summary>
        /// Gets route. database names the store the call concerns; the back end routes each
        /// store's calls itself, so it is not sent.
        /// </summary>
        protected Task<HttpResponseMessage> GetDataAsync(string route, string database)
        {
            return SendDataAsync(HttpMethod.Get, route, null);
        }

        /// <summary>
        /// Posts the JSON text json (no body when null) to route. database names the store the
        /// call concerns; the back end routes each store's calls itself, so it is not sent.
        /// </summary>
        protected Task<HttpResponseMessage> PostDataAsync(string route, string database, string json)
        {
            return SendDataAsync(HttpMethod.Post, route, json);
        }

        #endregion

        #region JSON

        /// <summary>
        /// The settings the raw calls' JSON is written and read with: null members are left out
        /// and a reference loop is cut rather than failing.
        /// </summary>
        protected static JsonSerializerSettings _GetJSONSerializerSettings()
        {
            return new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            };
        }

        /// <summary>
        /// value as JSON text, written with <see cref="_GetJSONSerializerSettings"/>.
        /// </summary>
        protected static string _ObjectToJSONString(object value)
        {
            return JsonConvert.SerializeObject(value, _GetJSONSerializerSettings());
        }

        #endregion

        #region Helpers

        private Task<HttpResponseMessage> SendDataAsync(HttpMethod method, string route, string json)
        {
            var url = Uri.IsWellFormedUriString(route, UriKind.Absolute)
                ? route
                : Config.ServiceRootUrl + "/" + (route ?? string.Empty).TrimStart('/');
            var request = new HttpRequestMessage(method, url);
            var authToken = ServiceAuthentication.GetHeaderValue();
            if (authToken != null)
            {
                request.Headers.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
            }

            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            return ServiceClient.SendAsync(request);
        }

        #endregion
    }
}
