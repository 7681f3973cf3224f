/*
 * Fetches server and system information from the back end through the inherited Client, blocking
 * on each call's Result. GetServerInfo sends the set values of a model as a query filter, and
 * GetSystemInfo sends a plain GET. Both log any thrown exception and return null on any failure,
 * so callers must check for null.
 */
using System;
using System.Net.Http;
using BRARENEX.Common.HttpRequest;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.ServerInfo;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class ServerInfoServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Get Server Info
        /// </summary>
        public ServerInfoModel GetServerInfo(ServerInfoModel serverInfo)
        {
            try
            {
                var uri = new UriBuilder(APIUrl + Constants.SERVICE_CLIENT_GET_SERVER_INFO_URL);

                // The given ServerInfoModel's set values go into the query of a GET, and a fresh
                // instance is read from the response.
                HttpClient<ServerInfoModel>.AddFilterParams(ref uri, serverInfo);
                HttpResponseMessage httpResponse = Client.GetAsync(uri.Uri).Result;

                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<ServerInfoModel>().Result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// Get System Info
        /// </summary>
        public SystemInfoModel GetSystemInfo()
        {
            try
            {
                // Formatting with "{0}" yields the constant unchanged, and unlike GetServerInfo
                // the path is not prefixed with APIUrl.
                var uri = string.Format("{0}", Constants.SERVICE_CLIENT_GET_SYSTEM_INFO_URL);

                HttpResponseMessage httpResponse = Client.GetAsync(uri).Result;

                // A non-success status falls through to the null return without being logged. Only
                // thrown exceptions reach LogHelper.
                if (httpResponse.IsSuccessStatusCode)
                {
                    return httpResponse.Content.ReadAsAsync<SystemInfoModel>().Result;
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
