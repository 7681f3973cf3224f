namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Net.Http;
    using System.Threading.Tasks;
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

        /// <summary>
        /// Puts the JSON text json (no body when null) to route, as <see cref="PostDataAsync"/>.
        /// </summary>
        protected Task<HttpResponseMessage> PutDataAsync(string route, string database, string json)
        {
            return SendDataAsync(HttpMethod.Put, route, json);
        }

        /// <summary>
        /// Deletes route, with the JSON text json as body when not null, as <see cref="PostDataAsync"/>.
        /// </summary>
        protected Task<HttpResponseMessage> DeleteDataAsync(string route, string database, string json)
        {
            return SendDataAsync(HttpMethod.Delete, route, json);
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
            return ServiceClient.SendAsync(CreateRequest(method, route, json));
        }

        #endregion
    }
}
