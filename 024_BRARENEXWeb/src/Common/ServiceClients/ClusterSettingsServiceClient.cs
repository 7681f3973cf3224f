using System.Collections.Generic;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ClusterSetting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each add-or-update method takes the settings model for one cluster kind and returns a
    /// StatusModel: the back end's answer to saving that kind's cluster configuration.
    /// </summary>
    public class ClusterSettingsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The model is not validated or inspected here; it is posted as it is.
        /// </summary>
        public StatusModel AddUpdateWindowsDnsClusterConfigurations(WinClusterDns model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateWindowsDnsClusterConfigurations, model);
        }

        public StatusModel AddUpdateWindowsWebClusterConfigurations(WinClusterWeb model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateWindowsWebClusterConfigurations, model);
        }

        public StatusModel AddUpdateWindowsMailClusterConfigurations(WinClusterMail model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateWindowsMailClusterConfigurations, model);
        }

        public StatusModel AddUpdateWindowsDatabaseClusterConfigurations(WinClusterDatabase model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateWindowsDatabaseClusterConfigurations, model);
        }

        public StatusModel AddUpdateWindowsVirtualizationClusterConfigurations(WinClusterVirtualization model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateWindowsVirtualizationClusterConfigurations, model);
        }

        /// <summary>
        /// SharePoint, Exchange, Skype, Active Directory, Amazon and MsOnline take no Windows or
        /// Linux prefix, but they follow the same contract: the model posted to its kind's route.
        /// </summary>
        public StatusModel AddUpdateSharePointClusterConfigurations(ClusterSharePoint model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateSharePointClusterConfigurations, model);
        }

        public StatusModel AddUpdateLinuxDnsClusterConfigurations(LinClusterDns model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateLinuxDnsClusterConfigurations, model);
        }

        public StatusModel AddUpdateLinuxWebClusterConfigurations(LinClusterWeb model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateLinuxWebClusterConfigurations, model);
        }

        public StatusModel AddUpdateLinuxMailClusterConfigurations(LinClusterMail model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateLinuxMailClusterConfigurations, model);
        }

        public StatusModel AddUpdateLinuxDatabaseClusterConfigurations(LinClusterDatabase model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateLinuxDatabaseClusterConfigurations, model);
        }

        public StatusModel AddUpdateLinuxVirtualizationClusterConfigurations(LinClusterVirtualization model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateLinuxVirtualizationClusterConfigurations, model);
        }

        /// <summary>
        /// Remote and cloud virtualization use their own model types, separate from the Windows and
        /// Linux ones, yet are posted the same way.
        /// </summary>
        public StatusModel AddUpdateRemoteVirtualizationClusterConfigurations(RemoteClusterVirtualization model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateRemoteVirtualizationClusterConfigurations, model);
        }

        public StatusModel AddUpdateExchangeClusterConfigurations(ClusterExchange model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateExchangeClusterConfigurations, model);
        }

        public StatusModel AddUpdateSkypeClusterConfigurations(ClusterSkype model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateSkypeClusterConfigurations, model);
        }

        public StatusModel AddUpdateActiveDirectoryClusterConfigurations(ClusterActiveDirectory model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateActiveDirectoryClusterConfigurations, model);
        }

        public StatusModel AddUpdateAmazonClusterConfigurations(ClusterAmazon model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateAmazonClusterConfigurations, model);
        }

        public StatusModel AddUpdateCloudVirtualizationClusterConfigurations(CloudClusterVirtualization model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateCloudVirtualizationClusterConfigurations, model);
        }

        public StatusModel AddUpdateMsOnlineClusterConfigurations(ClusterMsOnline model)
        {
            return AddUpdate(ClusterSettingsController.AddUpdateMsOnlineClusterConfigurations, model);
        }

        /// <summary>
        /// The search model is sent as the query of a GET; the settings page must still cope with
        /// no ClusterSettingsModel when the back end answers with none.
        /// </summary>
        public ClusterSettingsModel GetClusterConfigurations(ClusterConfigurationSearchModel searchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ClusterSettingsController.GetClusterConfigurations);
            return HttpRequestHelper<ClusterSettingsModel, ClusterConfigurationSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        private static StatusModel AddUpdate<TModel>(string route, TModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, route);
            return HttpRequestHelper<StatusModel, TModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        #region Server groups

        /// <summary>
        /// The groups of hypervisor servers (all; those the user may use; those of them holding a server).
        /// </summary>
        public List<ServerGroupModel> AllServerGroups()
        {
            return GetServerGroups(new { });
        }

        public List<ServerGroupModel> GetAllServerGroupsByPermission(int userId, string userName)
        {
            return GetServerGroups(new { UserId = userId });
        }

        public List<ServerGroupModel> GetNonEmptyServerGroupsByUserId(int userId, string userName)
        {
            return GetServerGroups(new { UserId = userId, NonEmpty = true });
        }

        private List<ServerGroupModel> GetServerGroups(object search)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, "cluster-configurations/server-groups");
            return HttpRequestHelper<List<ServerGroupModel>, object>.Instance.Urlsetting(url, search)
                                   .HttpMethod(HttpMethod.Get).Run() ?? new List<ServerGroupModel>();
        }

        #endregion
    }
}
