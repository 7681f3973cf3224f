using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BRARENEX.Common.Helpers;
using Newtonsoft.Json;

namespace BRARENEX.Common.HttpRequest
{
    /// <summary>
    /// Sends one request to the back end at the address a UriBuilder holds and reads the JSON
    /// answer as T: RetrieveData (GET), PostData (POST), PutData (PUT), DeleteData (DELETE). A body
    /// goes as JSON; each request carries the signed-in user's token
    /// (<see cref="ServiceAuthentication"/>). An answer with no body gives a new T whose IsSuccess
    /// tells whether the call succeeded when T has such a flag (a status model), else default(T).
    /// </summary>
    public static class HttpClient<T>
    {
        private static readonly System.Net.Http.HttpClient _client = new System.Net.Http.HttpClient();

        public static T RetrieveData(UriBuilder uriBuilder)
        {
            return Send(HttpMethod.Get, uriBuilder, null, false);
        }

        public static T PostData(UriBuilder uriBuilder, object input)
        {
            return Send(HttpMethod.Post, uriBuilder, input, true);
        }

        public static T PutData(UriBuilder uriBuilder, object input = null)
        {
            return Send(HttpMethod.Put, uriBuilder, input, true);
        }

        public static T DeleteData(UriBuilder uriBuilder)
        {
            return Send(HttpMethod.Delete, uriBuilder, null, false);
        }

        /// <summary>
        /// Adds the filter's public properties that are set (not null, zero, false or empty) to the
        /// query, by name, after what the address already holds (dates in ISO form, lists as
        /// repeated names).
        /// </summary>
        public static void AddFilterParams(ref UriBuilder uriBuilder, T filter)
        {
            if (filter == null)
            {
                return;
            }

            var query = (uriBuilder.Query ?? string.Empty).TrimStart('?');
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var value = property.GetValue(filter, null);
                var values = value is string || !(value is IEnumerable) ? new[] { value } : ((IEnumerable)value).Cast<object>().ToArray();
                foreach (var item in values.Where(v => (v is string && ((string)v).Length > 0) || (v is ValueType && !v.Equals(Activator.CreateInstance(v.GetType())))))
                {
                    var text = item is DateTime ? ((DateTime)item).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(item, CultureInfo.InvariantCulture);
                    query += (query.Length > 0 ? "&" : string.Empty) + System.Uri.EscapeDataString(property.Name) + "=" + System.Uri.EscapeDataString(text);
                }
            }

            uriBuilder.Query = query;
        }

        private static T Send(HttpMethod method, UriBuilder uriBuilder, object input, bool sendsBody)
        {
            using (var request = new HttpRequestMessage(method, uriBuilder.Uri))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var authToken = ServiceAuthentication.GetHeaderValue();
                if (authToken != null)
                {
                    request.Headers.TryAddWithoutValidation(ServiceAuthentication.HeaderName, authToken);
                }

                if (sendsBody)
                {
                    var json = input == null ? string.Empty : JsonConvert.SerializeObject(input);
                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");
                }

                using (var response = _client.SendAsync(request).Result)
                {
                    var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                    if (string.IsNullOrWhiteSpace(body))
                    {
                        return EmptyAnswer(response.IsSuccessStatusCode);
                    }

                    return JsonConvert.DeserializeObject<T>(body);
                }
            }
        }

        private static T EmptyAnswer(bool isSuccess)
        {
            var flag = typeof(T).GetProperty("IsSuccess", typeof(bool));
            if (flag == null || !flag.CanWrite || typeof(T).GetConstructor(Type.EmptyTypes) == null)
            {
                return default(T);
            }

            var result = Activator.CreateInstance<T>();
            flag.SetValue(result, isSuccess, null);
            return result;
        }
    }
}
