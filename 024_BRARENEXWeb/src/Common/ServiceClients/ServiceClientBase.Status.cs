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
        /// message (or its ResponseMessage or ReasonPhrase, its error's message, or its Error's ErrorMessage), its model errors, the messages of an exception it caught, its Exchange command's PSErrorMessage, its plain text or its model state's errors.
        /// </summary>
        protected T SendStatus<T>(HttpMethod method, HcUriBuilder route, object input = null) where T : StatusModel, new()
        {
            using (var response = ServiceClient.SendAsync(CreateRequest(method, route.Uri.AbsoluteUri, input == null ? null : JsonConvert.SerializeObject(input))).Result)
            {
                var body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                // an error page (markup, as for a route no one serves) is no answer: the status alone tells
                var answer = string.IsNullOrWhiteSpace(body) || body.TrimStart()[0] == '<' ? null : JToken.Parse(body);
                var result = answer is JObject ? answer.ToObject<T>() : new T();
                result.IsSuccess = response.IsSuccessStatusCode;
                if (!result.IsSuccess)
                {
                    result.ErrorCode = result.ErrorCode ?? response.StatusCode.ToString();
                    result.ErrorDesc = result.ErrorDesc
                                       ?? (answer is JObject && answer["Message"] != null ? (string)answer["Message"] : null)
                                       ?? (answer is JObject ? (string)answer["ResponseMessage"] ?? (string)answer["ReasonPhrase"] : null)
                                       ?? (answer is JObject && answer["error"] is JObject ? (string)answer["error"]["message"] : null)
                                       ?? (answer is JObject && answer["Error"] is JObject ? (string)answer["Error"]["ErrorMessage"] : null)
                                       ?? (answer is JObject && answer["Errors"] is JArray ? string.Join(" ", answer["Errors"].Select(e => (string)e)) : null)
                                       ?? (answer is JObject && answer["Messages"] is JArray ? string.Join(" ", answer["Messages"].Select(e => (string)e)) : null)
                                       ?? (answer is JValue ? (string)answer : null)
                                       ?? (answer is JObject && answer["CommandStatus"] is JObject ? (string)answer["CommandStatus"]["PSErrorMessage"] : null)
                                       ?? ModelStateErrors(answer);
                }
                return result;
            }
        }

        /// <summary>
        /// The errors of a model state the back end answered as it stands (each field with its
        /// Errors' ErrorMessage), as one text; null when there are none.
        /// </summary>
        private static string ModelStateErrors(JToken answer)
        {
            var errors = (answer as JObject)?.Properties().Where(p => p.Value is JObject && p.Value["Errors"] is JArray)
                .SelectMany(p => p.Value["Errors"].Select(e => (string)e["ErrorMessage"])).Where(e => !string.IsNullOrEmpty(e)).ToList();
            return errors == null || errors.Count == 0 ? null : string.Join(" ", errors);
        }

        #endregion
    }
}
