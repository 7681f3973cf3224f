using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.ClusterSetting;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each add-or-update method takes the settings model for one cluster kind and returns a
    /// StatusModel. Every one of them currently returns null, so callers must not read a status
    /// without a null check.
    /// </summary>
    public class ClusterSettingsServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The model is not validated or inspected here; a null model also yields null.
        /// </summary>
        public StatusModel AddUpdateWindowsDnsClusterConfigurations(WinClusterDns model)
        {
            return null;
        }

        public StatusModel AddUpdateWindowsWebClusterConfigurations(WinClusterWeb model)
        {
            return null;
        }

        public StatusModel AddUpdateWindowsMailClusterConfigurations(WinClusterMail model)
        {
            return null;
        }

        public StatusModel AddUpdateWindowsDatabaseClusterConfigurations(WinClusterDatabase model)
        {
            return null;
        }

        public StatusModel AddUpdateWindowsVirtualizationClusterConfigurations(WinClusterVirtualization model)
        {
            return null;
        }

        /// <summary>
        /// SharePoint, Exchange, Skype, Active Directory, Amazon and MsOnline take no Windows or
        /// Linux prefix, but they follow the same contract: a null result for any model.
        /// </summary>
        public StatusModel AddUpdateSharePointClusterConfigurations(ClusterSharePoint model)
        {
            return null;
        }

        public StatusModel AddUpdateLinuxDnsClusterConfigurations(LinClusterDns model)
        {
            return null;
        }

        public StatusModel AddUpdateLinuxWebClusterConfigurations(LinClusterWeb model)
        {
            return null;
        }

        public StatusModel AddUpdateLinuxMailClusterConfigurations(LinClusterMail model)
        {
            return null;
        }

        public StatusModel AddUpdateLinuxDatabaseClusterConfigurations(LinClusterDatabase model)
        {
            return null;
        }

        public StatusModel AddUpdateLinuxVirtualizationClusterConfigurations(LinClusterVirtualization model)
        {
            return null;
        }

        /// <summary>
        /// Remote and cloud virtualization use their own model types, separate from the Windows and
        /// Linux ones, yet also return null.
        /// </summary>
        public StatusModel AddUpdateRemoteVirtualizationClusterConfigurations(RemoteClusterVirtualization model)
        {
            return null;
        }

        public StatusModel AddUpdateExchangeClusterConfigurations(ClusterExchange model)
        {
            return null;
        }

        public StatusModel AddUpdateSkypeClusterConfigurations(ClusterSkype model)
        {
            return null;
        }

        public StatusModel AddUpdateActiveDirectoryClusterConfigurations(ClusterActiveDirectory model)
        {
            return null;
        }

        public StatusModel AddUpdateAmazonClusterConfigurations(ClusterAmazon model)
        {
            return null;
        }

        public StatusModel AddUpdateCloudVirtualizationClusterConfigurations(CloudClusterVirtualization model)
        {
            return null;
        }

        public StatusModel AddUpdateMsOnlineClusterConfigurations(ClusterMsOnline model)
        {
            return null;
        }

        /// <summary>
        /// A null search model and a filled one give the same null result, so the settings page
        /// must cope with no ClusterSettingsModel.
        /// </summary>
        public ClusterSettingsModel GetClusterConfigurations(ClusterConfigurationSearchModel searchModel)
        {
            return null;
        }
    }
}
