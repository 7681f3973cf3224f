using System.Net.Http.Headers;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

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
            return null;

        }

        /// <summary>
        /// CreateKeyValuePair
        /// </summary>
        public KeyValuePairVerificationModel CreateKeyValuePair(KeyValuePairVerificationModel input)
        {
            return null;
        }

        #endregion
    }
}
