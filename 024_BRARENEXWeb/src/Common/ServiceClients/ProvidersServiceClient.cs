using System;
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
    }
}
