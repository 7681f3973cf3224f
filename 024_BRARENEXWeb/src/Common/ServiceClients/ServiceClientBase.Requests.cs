namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Linq.Expressions;
    using System.Net.Http;
    using System.Text;
    using BRARENEX.Common.Helpers;
    using Constants;
    using Newtonsoft.Json;

    #endregion

    /// <summary>
    /// The calls the service clients make to the back end. A route may be absolute or relative to
    /// the back end's root (Config.ServiceRootUrl); bodies go as JSON and answers are read from
    /// JSON. Each call carries the signed-in user's token (<see cref="ServiceAuthentication"/>).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Addresses

        /// <summary>
        /// Root of the back end for calls of the given verb ("Get", "Post"…); one back end serves
        /// them all.
        /// </summary>
        protected string GetServiceUrl(string method)
        {
            return Config.ServiceRootUrl;
        }

        /// <summary>
        /// Root of the back end with a trailing slash, for clients that append a route to it.
        /// </summary>
        protected string BaseUri
        {
            get { return Config.ServiceRootUrl + "/"; }
        }

        protected string GetServiceBaseUrl()
        {
            return BaseUri;
        }

        /// <summary>
        /// The route a route class gives for one of its actions, e.g.
        /// GetControllerAction&lt;AutoSignupController&gt;(a => a.Existence()).
        /// </summary>
        protected string GetControllerAction<TController>(Expression<Func<TController, string>> action) where TController : new()
        {
            return action.Compile()(new TController());
        }

        #endregion

        #region Typed calls

        protected T Get<T>(string url)
        {
            return ReadResult<T>(Send(HttpMethod.Get, url, null));
        }

        /// <summary>
        /// Posts input to url and returns the answer read as TResult.
        /// </summary>
        protected TResult Post<TInput, TResult>(string url, TInput input)
        {
            return ReadResult<TResult>(Send(HttpMethod.Post, url, input));
        }

        /// <summary>
        /// Posts input and returns the answer read as T once it has arrived.
        /// </summary>
        protected T PostAsync<T>(string url, object input)
        {
            return ReadResult<T>(Send(HttpMethod.Post, url, input));
        }

        /// <summary>
        /// Posts input to route and returns the answer read as TResult once it has arrived.
        /// </summary>
        protected TResult HTTPPostASync<TInput, TResult>(string route, TInput input)
        {
            return ReadResult<TResult>(Send(HttpMethod.Post, route, input));
        }

        /// <summary>
        /// Posts to route, with input as the body when one is given, and returns the answer read
        /// as TResult.
        /// </summary>
        protected TResult HTTPPostASync<TResult>(string route, object input = null)
        {
            return ReadResult<TResult>(Send(HttpMethod.Post, route, input));
        }

        /// <summary>
        /// Posts input to route. database names the store the call concerns; the back end routes
        /// each store's calls itself, so it is not sent.
        /// </summary>
        protected ServiceResponse<T> PostResponse<T>(string route, object input, string database = null)
        {
            return ToServiceResponse<T>(Send(HttpMethod.Post, route, input));
        }

        /// <summary>
        /// Gets route. database names the store the call concerns; the back end routes each
        /// store's calls itself, so it is not sent.
        /// </summary>
        protected ServiceResponse<T> GetResponse<T>(string route, string database = null)
        {
            return ToServiceResponse<T>(Send(HttpMethod.Get, route, null));
        }

        /// <summary>
        /// Puts input to route.
        /// </summary>
        protected ServiceResponse<T> PutResponse<T>(string route, object input)
        {
            return ToServiceResponse<T>(Send(HttpMethod.Put, route, input));
        }

        /// <summary>
        /// Deletes route.
        /// </summary>
        protected ServiceResponse<T> DeleteResponse<T>(string route)
        {
            return ToServiceResponse<T>(Send(HttpMethod.Delete, route, null));
        }

        #endregion

        #region Text calls

        /// <summary>
        /// Gets route and returns the answer's text.
        /// </summary>
        protected string MakeGETrequest(string route)
        {
            return ReadText(Send(HttpMethod.Get, route, null));
        }

        /// <summary>
        /// Posts the JSON text json to route and returns the answer's text.
        /// </summary>
        protected string MakePOSTrequest(string route, string json)
        {
            return ReadText(SendText(HttpMethod.Post, route, json));
        }

        /// <summary>
        /// Puts the JSON text json to route and returns the answer's text.
        /// </summary>
        protected string MakePUTrequest(string route, string json)
        {
            return ReadText(SendText(HttpMethod.Put, route, json));
        }

        /// <summary>
        /// Deletes route and returns the answer's text.
        /// </summary>
        protected string MakeDELETErequest(string route)
        {
            return ReadText(Send(HttpMethod.Delete, route, null));
        }

        #endregion

        #region Helpers

        private HttpResponseMessage Send(HttpMethod method, string route, object input)
        {
            return SendText(method, route, input == null ? null : JsonConvert.SerializeObject(input));
        }

        private HttpResponseMessage SendText(HttpMethod method, string route, string json)
        {
            return ServiceClient.SendAsync(CreateRequest(method, route, json)).Result;
        }

        /// <summary>
        /// A request to route (on the back end's root unless absolute) with the signed-in user's
        /// token and json, when given, as its body.
        /// </summary>
        private static HttpRequestMessage CreateRequest(HttpMethod method, string route, string json)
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

            return request;
        }

        private static T ReadResult<T>(HttpResponseMessage response)
        {
            var body = ReadText(response);
            return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
        }

        private static string ReadText(HttpResponseMessage response)
        {
            return response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
        }

        private static ServiceResponse<T> ToServiceResponse<T>(HttpResponseMessage response)
        {
            return new ServiceResponse<T> { StatusCode = response.StatusCode, GenericResult = ReadResult<T>(response) };
        }

        #endregion
    }
}
