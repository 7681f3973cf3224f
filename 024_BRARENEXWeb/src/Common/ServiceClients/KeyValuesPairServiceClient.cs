using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Virtualization;
using System.Net.Http;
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
        /// CreateKeyValuePair: the pair kept, or the input with IsSuccess false and, as ErrorDesc, the
        /// reason phrase the back end refuses it with (GenericConstants).
        /// </summary>
        public KeyValuePairVerificationModel CreateKeyValuePair(KeyValuePairVerificationModel input)
        {
            using (var response = Client.PostAsJsonAsync(KeyValuesPairController.CreateKeyValuePair, input).Result)
            {
                var result = response.IsSuccessStatusCode ? response.Content.ReadAsAsync<KeyValuePairVerificationModel>().Result ?? input : input;
                result.IsSuccess = response.IsSuccessStatusCode;
                result.ErrorDesc = result.IsSuccess ? null : response.ReasonPhrase;
                return result;
            }
        }


        /// <summary>
        /// The key pairs of the user the search names.
        /// </summary>
        public KeyValuesPairVerificationModel GetAllKeyValuePairs(BRARENEX.Web.Models.CloudVirtualization.CloudVmMachineFilteredSearchModel search)
        {
            return GetAllKeyValuePairs(new KeyValuePairVerificationModel { OwnerId = search.UserId });
        }

        #endregion

        #region Clone customizations

        /// <summary>
        /// The key pairs of a user, each with the OS template it customizes.
        /// </summary>
        public IList<KeyValuePairVerificationModel> GetKeyValuePairForRole(int userId, string userName)
        {
            return GetAllKeyValuePairs(new KeyValuePairVerificationModel { OwnerId = userId })?.KeyValuePairs ?? new List<KeyValuePairVerificationModel>();
        }

        /// <summary>
        /// Makes a key pair of the name for the OS template's machines: an RSA key made as the
        /// Amazon pairs are, its private key (PEM) the pair's content and file (name.pem).
        /// </summary>
        public KeyValuePairVerificationModel ApplyCloneCustomization(string pairName, int osTemplateId, int userId, string userName)
        {
            var key = new AmazonServiceClient().CreateEc2KeyPair(pairName);
            return CreateKeyValuePair(new KeyValuePairVerificationModel { KeyValuePairName = pairName, PairName = pairName, PairType = key[1], FingerPrint = key[4],
                KeyValuePairPath = pairName + BRARENEX.Web.Infrastructure.Constants.ConstantHelper.PemExtension, KeyValuePairContent = key[3], OsTemplateId = osTemplateId, OwnerId = userId, CreatedBy = userId, CreatedUserName = userName });
        }

        /// <summary>
        /// The signed-in user's key pair of the name: its file (its contents), to be saved.
        /// </summary>
        public RdpModel DownloadCloneCustomization(string pairName)
        {
            var pair = GetAllKeyValuePairs(new KeyValuePairVerificationModel { OwnerId = UserContext.FromSession().UserId })?.KeyValuePairs?.LastOrDefault(p => p.KeyValuePairName == pairName);
            return new RdpModel { Data = System.Text.Encoding.UTF8.GetBytes(pair?.KeyValuePairContent ?? string.Empty) };
        }

        #endregion
    }
}
