namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Linq;
    using System.Net.Http;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.Shared;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    #endregion

    /// <summary>
    /// Calls whose outcome the panel shows: the back end writes no success flag in its answers,
    /// so the answer's HTTP status gives it.
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Status calls

        /// <summary>
        /// Sends input (as JSON; no body when null) to the route and reads the answer as T, with
        /// IsSuccess from the answer's status. A refusal's reason is the ErrorDesc: the back end's
        /// message, its model errors, or its plain text.
        /// </summary>
        protected T SendStatus<T>(HttpMethod method, HcUriBuilder route, object input = null) where T : StatusModel, new()
        {
            using (var response = ServiceClient.SendAsync(CreateRequest(method, route.Uri.ToString(), input == null ? null : JsonConvert.SerializeObject(input))).Result)
            {
                var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                var answer = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                var result = answer is JObject ? answer.ToObject<T>() : new T();
                result.IsSuccess = response.IsSuccessStatusCode;
                if (!result.IsSuccess)
                {
                    result.ErrorCode = result.ErrorCode ?? response.StatusCode.ToString();
                    result.ErrorDesc = result.ErrorDesc
                                       ?? (answer is JObject && answer["Message"] != null ? (string)answer["Message"] : null)
                                       ?? (answer is JObject && answer["Errors"] is JArray ? string.Join(" ", answer["Errors"].Select(e => (string)e)) : null)
                                       ?? (answer is JValue ? (string)answer : null);
                }
                return result;
            }
        }

        #endregion
    }
}
