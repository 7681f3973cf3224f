using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Azure.InputModels;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Azure
{
    /// <summary>
    /// Asks Microsoft Azure through its REST API: an account (an application's id as user name, its secret as
    /// password, and its directory's tenant id) signs in at the setting "AzureLoginUrl" and works at the
    /// Resource Manager of the setting "AzureManagementUrl".
    /// </summary>
    public static partial class AzureOperation
    {
        #region Public Methods

        /// <summary>
        /// Whether Azure accepts the account: Success when it signs in and lists its subscriptions, Failure otherwise.
        /// </summary>
        public static string GetMicrosoftAzureSettings(string userName, string password, string tenantId)
        {
            using (var client = SignIn(userName, password, tenantId))
            {
                return client != null && Subscriptions(client).Any() ? StatusCodes.Success : StatusCodes.Failure;
            }
        }

        /// <summary>
        /// Whether the image "publisher:offer:sku[:version]" is offered in a region of the account's subscriptions:
        /// Success or Failure.
        /// </summary>
        public static string IsAzureOSTemplateExists(string userName, string password, string tenantId, string machineImageReference)
        {
            var parts = (machineImageReference ?? "").Split(':');
            if (parts.Length < 3)
            {
                return StatusCodes.Failure;
            }
            using (var client = SignIn(userName, password, tenantId))
            {
                if (client == null)
                {
                    return StatusCodes.Failure;
                }
                foreach (var subscriptionId in Subscriptions(client))
                {
                    foreach (var location in Locations(client, subscriptionId))
                    {
                        var versions = Get(client, string.Format("subscriptions/{0}/providers/Microsoft.Compute/locations/{1}/publishers/{2}/artifacttypes/vmimage/offers/{3}/skus/{4}/versions",
                            subscriptionId, location, parts[0], parts[1], parts[2]));
                        if (versions != null && (parts.Length < 4 || versions.Any(v => string.Equals((string)v["name"], parts[3], StringComparison.OrdinalIgnoreCase))))
                        {
                            return StatusCodes.Success;
                        }
                    }
                }
            }
            return StatusCodes.Failure;
        }

        /// <summary>
        /// Makes the network an organization's virtual machines join: the resource group in the location, and in
        /// it the virtual network with its subnet.
        /// </summary>
        public static StatusDto PerformCSPActions(AzureDto azure, string userName, string subscriptionId, string location)
        {
            var status = new StatusDto { Status = StatusCodes.Failure };
            using (var client = SignIn(userName, azure.AL_ClientSecret, azure.AL_TenantID))
            {
                if (client == null)
                {
                    status.Message = "Azure refused the account.";
                    return status;
                }
                var group = string.Format("subscriptions/{0}/resourcegroups/{1}", subscriptionId, azure.NetworkResourceGroup);
                var network = new JObject
                {
                    ["location"] = location,
                    ["properties"] = new JObject
                    {
                        ["addressSpace"] = new JObject { ["addressPrefixes"] = new JArray("10.0.0.0/16") },
                        ["subnets"] = new JArray(new JObject { ["name"] = azure.NetworkSubnetName, ["properties"] = new JObject { ["addressPrefix"] = "10.0.0.0/24" } })
                    }
                };
                if (Put(client, group, new JObject { ["location"] = location }, out string error)
                    && Put(client, group + "/providers/Microsoft.Network/virtualNetworks/" + azure.NetworkName, network, out error))
                {
                    status.IsSuccess = true;
                    status.Status = StatusCodes.Success;
                }
                else
                {
                    status.Message = error;
                }
            }
            return status;
        }

        /// <summary>
        /// The names of the regions, comma separated, of the subscription of the back end's own account (the
        /// settings "AzureClientId", "AzureClientSecret" and "AzureTenantId"); Failure when Azure refuses it.
        /// </summary>
        public static string GetAzureRegions()
        {
            var settings = ConfigurationManager.AppSettings;
            using (var client = SignIn(settings["AzureClientId"], settings["AzureClientSecret"], settings["AzureTenantId"]))
            {
                if (client == null)
                {
                    return StatusCodes.Failure;
                }
                return string.Join(",", Subscriptions(client).SelectMany(s => Locations(client, s)).Distinct());
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A client of the Resource Manager holding the account's token, or null when Azure refuses the account.
        /// </summary>
        private static HttpClient SignIn(string clientId, string clientSecret, string tenantId)
        {
            if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(clientSecret) || string.IsNullOrEmpty(tenantId))
            {
                return null;
            }
            var managementUrl = Url("AzureManagementUrl");
            string token;
            using (var login = new HttpClient())
            {
                var answer = login.PostAsync(Url("AzureLoginUrl") + Uri.EscapeDataString(tenantId) + "/oauth2/token",
                    new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        { "grant_type", "client_credentials" }, { "client_id", clientId }, { "client_secret", clientSecret }, { "resource", managementUrl }
                    })).Result;
                if (!answer.IsSuccessStatusCode)
                {
                    return null;
                }
                token = (string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["access_token"];
            }
            var client = new HttpClient { BaseAddress = new Uri(managementUrl) };
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return client;
        }

        private static IEnumerable<string> Subscriptions(HttpClient client)
        {
            return (Get(client, "subscriptions") ?? new JArray()).Select(s => (string)s["subscriptionId"]).ToList();
        }

        private static IEnumerable<string> Locations(HttpClient client, string subscriptionId)
        {
            return (Get(client, "subscriptions/" + subscriptionId + "/locations") ?? new JArray()).Select(l => (string)l["name"]).ToList();
        }

        /// <summary>
        /// The answer's list (its "value", or itself when it is a list), or null when Azure has no such resource.
        /// </summary>
        private static JArray Get(HttpClient client, string path)
        {
            var answer = client.GetAsync(path + "?api-version=2021-04-01").Result;
            if (!answer.IsSuccessStatusCode)
            {
                return null;
            }
            var body = JToken.Parse(answer.Content.ReadAsStringAsync().Result);
            return body as JArray ?? (JArray)body["value"];
        }

        private static bool Put(HttpClient client, string path, JObject resource, out string error)
        {
            var answer = client.PutAsync(path + "?api-version=2021-04-01", new StringContent(resource.ToString(), Encoding.UTF8, "application/json")).Result;
            error = answer.IsSuccessStatusCode ? null : answer.Content.ReadAsStringAsync().Result;
            return answer.IsSuccessStatusCode;
        }

        private static string Url(string setting)
        {
            return (ConfigurationManager.AppSettings[setting] ?? "").TrimEnd('/') + "/";
        }

        #endregion
    }
}
