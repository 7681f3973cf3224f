using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BRARENEX.Common.HttpRequest.Uri;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Verb = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Sends one request to a service route and reads the JSON answer into TResult:
    /// Instance.Urlsetting(url, input).HttpMethod(verb).Run(). The input's properties named like
    /// placeholders of the route fill them; a POST or PUT sends the input as its JSON body, a GET or
    /// DELETE sends its other properties as query values (a DELETE sends the JSON body as well).
    /// The request carries the signed-in user's token (<see cref="ServiceAuthentication"/>).
    /// </summary>
    public class HttpRequestHelper<TResult, TInput>
    {
        private static readonly HttpClient _client = new HttpClient();

        private HcUriBuilder _url;
        private TInput _input;
        private bool _hasInput;
        private Verb _method = Verb.Get;

        private HttpRequestHelper()
        {
        }

        /// <summary>
        /// A new request each time it is read, so concurrent requests share no state.
        /// </summary>
        public static HttpRequestHelper<TResult, TInput> Instance
        {
            get { return new HttpRequestHelper<TResult, TInput>(); }
        }

        public HttpRequestHelper<TResult, TInput> Urlsetting(HcUriBuilder url)
        {
            _url = url;
            return this;
        }

        public HttpRequestHelper<TResult, TInput> Urlsetting(HcUriBuilder url, TInput input)
        {
            _url = url;
            _input = input;
            _hasInput = input != null;
            return this;
        }

        public HttpRequestHelper<TResult, TInput> HttpMethod(Verb method)
        {
            _method = method;
            return this;
        }

        /// <summary>
        /// Sends the request and returns the answer read as TResult; an empty answer gives
        /// default(TResult).
        /// </summary>
        public TResult Run()
        {
            var sendsBody = _method == Verb.Post || _method == Verb.Put;
            if (_hasInput)
            {
                foreach (var property in GetInputValues())
                {
                    if (_url.HasRouteParameter(property.Key) || !sendsBody)
                    {
                        _url.AddParameter(property.Key, property.Value);
                    }
                }
            }

            using (var request = new HttpRequestMessage(new System.Net.Http.HttpMethod(_method.ToString().ToUpperInvariant()), _url.Uri))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var authToken = ServiceAuthentication.GetHeaderValue();
                if (authToken != null)
                {
                    request.Headers.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
                }

                // A DELETE carries its input as the body too, for the routes that read the items
                // to remove from it.
                if (sendsBody || (_method == Verb.Delete && _hasInput))
                {
                    var json = _hasInput ? JsonConvert.SerializeObject(_input) : string.Empty;
                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                }

                using (var response = _client.SendAsync(request).Result)
                {
                    var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                    // A refusal that carries only a message (a JSON string, or plain text as the back
                    // end's BadRequest sends it) reads as no answer where the answer is read as an item.
                    if (string.IsNullOrWhiteSpace(body) || (!response.IsSuccessStatusCode && !body.TrimStart().StartsWith("{") && !body.TrimStart().StartsWith("[") && !typeof(TResult).IsAssignableFrom(typeof(string))))
                    {
                        return default(TResult);
                    }

                    var result = JsonConvert.DeserializeObject<TResult>(body);
                    // The back end writes no success flag into a status answer: where the answer has
                    // none, its HTTP status gives it.
                    var isSuccess = typeof(TResult).GetProperty("IsSuccess", typeof(bool));
                    if (result != null && isSuccess != null && isSuccess.CanWrite && body.TrimStart().StartsWith("{")
                        && JObject.Parse(body).Property("IsSuccess", StringComparison.OrdinalIgnoreCase) == null)
                    {
                        isSuccess.SetValue(result, response.IsSuccessStatusCode, null);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// The input's public readable properties with a value (for an id, string or other plain
        /// input, nothing).
        /// </summary>
        private IEnumerable<KeyValuePair<string, object>> GetInputValues()
        {
            var type = _input.GetType();
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
            {
                return Enumerable.Empty<KeyValuePair<string, object>>();
            }

            return type.GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(_input, null)))
                .Where(p => p.Value != null && (p.Value is string || p.Value is ValueType))
                .ToList();
        }
    }
}
