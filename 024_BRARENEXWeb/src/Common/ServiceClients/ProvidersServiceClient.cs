using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Providers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// This client covers the provider-type lookup. Like the other clients, it blocks on .Result
    /// for the response.
    /// </summary>
    public class ProvidersServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Get Provider Types
        /// </summary>
        public ProvidersModel GetProviderTypes(ProviderModel providerType)
        {
            try
            {
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_ALL_PROVIDER_TYPES_URL);

                // The ProviderModel's set values go into the query of a GET as the filter. Errors
                // are logged, and null is returned for both errors and failed statuses.
                HttpClient<ProviderModel>.AddFilterParams(ref uri, providerType);
                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<ProvidersModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// The kinds of provider the panel knows (a server's, a virtualization's...), each once.
        /// </summary>
        public List<string> GetProviderTypes()
        {
            var providers = GetProviderTypes(new ProviderModel());
            return (providers?.ProviderTypes ?? new List<ProviderModel>())
                .Select(p => p.ProviderType).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
        }

        /// <summary>
        /// The providers of a server role (all of them when none is named).
        /// </summary>
        public List<ProviderModel> GetProviders(string serverRole, bool configuredOnly)
        {
            var providers = GetProviderTypes(new ProviderModel { RoleName = serverRole, ConfiguredOnly = configuredOnly });
            return (providers?.ProviderTypes ?? new List<ProviderModel>()).ToList();
        }
    }
}
