using BRARENEX.Web.Models.Auth;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class TokenServiceClient : ServiceClientBase
    {
        public TokenModel GetAuthToken(AuthModel model)
        {
            var url = GetServiceUrl("Post") + "/Auth/GetAuthToken";
            return PostAsync<TokenModel>(url, model);
        }

        public StatusModel RevokeToken(string token)
        {
            // The token is appended to the path as is, with no encoding, so characters such as '/'
            // or '?' in it would change the route.
            var url = GetServiceUrl("Get") + "/Auth/Revoke/" + token;
            var model = Get<StatusModel>(url);
            return model;
        }

        public TokenModel GetTokenDetail(string token)
        {
            var url = GetServiceUrl("Get") + "/Auth/TokenDetail/" + token;
            var model = Get<TokenModel>(url);
            return model;
        }
    }
}
