using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using Newtonsoft.Json;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class KeyValuesPairServiceClient : ServiceClientBase
    {
        #region KeyValuesPair

        /// <summary>
        /// Get list of KeyValuePairs
        /// </summary>
        public KeyValuesPairVerificationModel GetAllKeyValuePairs(KeyValuePairVerificationModel keyValuePairModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, KeyValuesPairController.GetAllKeyValuePairs);
            return HttpRequestHelper<KeyValuesPairVerificationModel, KeyValuePairVerificationModel>.Instance.Urlsetting(url, keyValuePairModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// CreateKeyValuePair
        /// </summary>
        public KeyValuePairVerificationModel CreateKeyValuePair(KeyValuePairVerificationModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, KeyValuesPairController.CreateKeyValuePair);
            return HttpRequestHelper<KeyValuePairVerificationModel, KeyValuePairVerificationModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Post).Run();
        }


        /// <summary>
        /// The key pairs of the user the search names.
        /// </summary>
        public KeyValuesPairVerificationModel GetAllKeyValuePairs(BRARENEX.Web.Models.CloudVirtualization.CloudVmMachineFilteredSearchModel search)
        {
            return GetAllKeyValuePairs(new KeyValuePairVerificationModel { OwnerId = search.UserId });
        }

        #endregion
    }
}
