/*
 * Issues, revokes and looks up auth tokens on the back end's auth-tokens route: a POST of the
 * credentials issues one, while the DELETE and the GET carry the token, escaped, in the query
 * string.
 */
using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class TokenServiceClient : ServiceClientBase
    {
        public TokenModel GetAuthToken(AuthModel model)
        {
            var url = GetServiceUrl("Post") + "/auth-tokens";
            return PostAsync<TokenModel>(url, model);
        }

        public StatusModel RevokeToken(string token)
        {
            // The token goes in the query, escaped, as the back end reads it there.
            var url = GetServiceUrl("Delete") + "/auth-tokens?token=" + System.Uri.EscapeDataString(token ?? string.Empty);
            var answer = MakeDELETErequest(url);
            // An empty or whitespace answer gives a new StatusModel instead of being deserialized.
            return string.IsNullOrWhiteSpace(answer) ? new StatusModel() : JsonConvert.DeserializeObject<StatusModel>(answer);
        }

        public TokenModel GetTokenDetail(string token)
        {
            // A null token is sent as an empty value.
            var url = GetServiceUrl("Get") + "/auth-tokens?token=" + System.Uri.EscapeDataString(token ?? string.Empty);
            var model = Get<TokenModel>(url);
            return model;
        }
    }
}
