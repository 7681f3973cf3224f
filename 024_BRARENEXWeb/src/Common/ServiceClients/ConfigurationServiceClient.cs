using BRARENEX.Web.Models.Configurations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every getter and save here returns null, so callers of any settings page must check for a
    /// null model or status before use.
    /// </summary>
    public class ConfigurationServiceClient : ServiceClientBase
    {
        public ConfigurationItemsModel GetDiskUsageSettings()
        {
            return null;
        }

        public ConfigurationItemsModel GetBandwidthUsageSettings()
        {
            return null;
        }

        public StatusModel SaveDiskUsageSettings(ConfigurationItemsInputModel settings)
        {
            return null;
        }

        public StatusModel SaveBandwidthUsageSettings(ConfigurationItemsInputModel settings)
        {
            return null;
        }

        /// <summary>
        /// Takes no search input and returns null, so callers cannot use it to decide whether to
        /// show a graph.
        /// </summary>
        public StatusModel ShowGraph()
        {
            return null;
        }

        public DiskUsageReportModel DiskSpaceGraph(UsageSearchModel graphSearchModel)
        {
            return null;
        }

        public UsersUsageReportModel DiskUsageUsersList(UsageSearchModel graphSearchModel)
        {
            return null;
        }

        public BandwidthUsageReportModel BandwidthGraph(UsageSearchModel graphSearchModel)
        {
            return null;
        }

        public UsersUsageReportModel BandwidthUsageUsersList(UsageSearchModel graphSearchModel)
        {
            return null;
        }

        public ConfigurationItemsModel GetPasswordComplexity()
        {
            return null;
        }

        public AuthSettingsModel GetAuthSettingTypes()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so callers can find no active authentication type and must choose their
        /// own fallback.
        /// </summary>
        public ActiveAuthSettingTypeModel GetActiveAuthSettingType()
        {
            return null;
        }

        public ConfigurationItemsModel GetAuthSettings(string sectionName)
        {
            return null;
        }

        /// <summary>
        /// The authentication type travels apart from the settings; the result is null whichever
        /// type is given.
        /// </summary>
        public StatusModel SaveAuthSettings(ConfigurationItemsInputModel settings, string authType)
        {
            return null;
        }

        public StatusModel UpdatePasswordComplexity(ConfigurationItemsInputModel settings)
        {
            return null;
        }

        public ConfigurationItemsModel GetGeneralSettings()
        {
            return null;
        }

        public StatusModel SaveGeneralSettings(ConfigurationItemsInputModel settings)
        {
            return null;
        }

        public ConfigurationItemsModel GetAddionalServicesSettings()
        {
            return null;
        }

        public StatusModel SaveAddionalServicesSettings(ConfigurationItemsInputModel settings)
        {
            return null;
        }

        /// <summary>
        /// Access is granted, listed and deleted through separate calls, and each returns null.
        /// </summary>
        public StatusModel PermitHostPanelAccess(HostPanelAccessListModel model)
        {
            return null;
        }

        public HostPanelAccessListModel HostPanelAccess()
        {
            return null;
        }

        public StatusModel DeleteHostPanelAccess(HostPanelAccessDeleteModel input)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any settings, so a connectivity check gives callers no pass or fail
        /// status.
        /// </summary>
        public StatusModel CheckAuthConnectivity(VerifyAuthSettingsModel verifyAuthSettingsModel)
        {
            return null;
        }
    }
}
