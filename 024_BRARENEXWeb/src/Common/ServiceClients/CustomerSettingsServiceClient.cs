namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Net.Http;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.CustomerSettings;
    using BRARENEX.Web.Models.Shared;

    #endregion

    /// <summary>
    /// Client of the back end for a customer's settings: the servers dedicated to a customer (read
    /// and saved by customer or by server) and the customer's load-balancer choice, on the
    /// "customer-settings/..." routes. A save's outcome is the answer's status (the back end writes
    /// no success flag).
    /// </summary>
    public class CustomerSettingsServiceClient : ServiceClientBase
    {
        #region Dedicated servers

        public DedicatedServerSettingsModel GetDedicatedServerSettingsByUser(int userId)
        {
            return ServiceClient.GetAsync(GetServiceBaseUrl() + "customer-settings/" + userId + "/dedicated-server/byuser").Result
                .Content.ReadAsAsync<DedicatedServerSettingsModel>().Result;
        }

        public DedicatedServerSettingsModel GetDedicatedServerSettingsByServer(int serverId)
        {
            return ServiceClient.GetAsync(GetServiceBaseUrl() + "customer-settings/" + serverId + "/dedicated-server/byserver").Result
                .Content.ReadAsAsync<DedicatedServerSettingsModel>().Result;
        }

        public StatusModel SaveDedicatedServerSettingsByUser(int userId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            return Save("customer-settings/" + userId + "/dedicated-server/byuser", dedicatedServerSettings);
        }

        public StatusModel SaveDedicatedServerSettingsByServer(int serverId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            return Save("customer-settings/" + serverId + "/dedicated-server/byserver", dedicatedServerSettings);
        }

        #endregion

        #region Load balancer

        public LoadBalancerSettingModel GetLoadBalancerSettings(int userId)
        {
            return ServiceClient.GetAsync(GetServiceBaseUrl() + "customer-settings/" + userId + "/load-balancer-settings").Result
                .Content.ReadAsAsync<LoadBalancerSettingModel>().Result;
        }

        public StatusModel SaveLoadBalancerSetting(int userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            return Save("customer-settings/" + userId + "/load-balancer-settings", loadBalancerSetting);
        }

        #endregion

        #region Private Methods

        private StatusModel Save(string route, object input)
        {
            return SendStatus<StatusModel>(HttpMethod.Post, new HcUriBuilder(GetServiceBaseUrl(), route), input);
        }

        #endregion
    }
}
