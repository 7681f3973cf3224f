using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.ClusterSetting;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class PanelConfigurationServiceClient : ServiceClientBase
    {
        public ClusterSettingsModel GetPanelConfigurations(string roleType,string platform)
        {
            // Role type and platform are joined into the path as they are, so values containing
            // "/" or other URL characters change the route.
            base.ApiUrl = "panel/get-role-settings/"+roleType+"/"+platform;

            // roleType is also sent as the body, so it travels in both the path and the payload.
            var response = CallPostMethod(roleType.SerializeToString());
            return fastJSON.JSON.ToObject<ClusterSettingsModel>(response.ResponseData.ToString());
        }

        #region Virtual machine settings

        /// <summary>
        /// How the machine list shows its rows (the display settings SubscriptionColor, ProvidersSetting and
        /// ResourceSettings); null when the panel keeps none of them. The back end keeps them for the whole
        /// panel, not per server, so every server address reads the same settings.
        /// </summary>
        public ServerSettingsModel GetServerSettings(string serverIp)
        {
            var items = new DisplaySettingsServiceClient().GetDisplaySettings()?.ConfigurationItems ?? new List<ConfigurationItemModel>();
            Func<string, string> value = name => items.Where(i => string.Equals(i.SystemName, name, StringComparison.OrdinalIgnoreCase))
                .Select(i => i.ItemMetaData?.Value).FirstOrDefault();
            var settings = new ServerSettingsModel { SubscriptionColor = value("SubscriptionColor"), ProvidersSetting = value("ProvidersSetting"), ResourceSettings = value("ResourceSettings") };
            return settings.SubscriptionColor == null && settings.ProvidersSetting == null && settings.ResourceSettings == null ? null : settings;
        }

        public bool IsServerSettingsExist(string serverIp)
        {
            return GetServerSettings(serverIp) != null;
        }

        /// <summary>
        /// The id of the panel's administrator the signed-in user is: its own id when its session is the host's
        /// (the back end serves no administrator groups), else 0.
        /// </summary>
        public int GetAdministratorGroupIdByUserId(string userName, int panelId)
        {
            return SessionObjects.IsHost ? UserContext.FromSession().UserId : 0;
        }

        /// <summary>
        /// A module's settings (the VM web settings): each item's name, value and whether it is on.
        /// </summary>
        public List<PanelConfigurationDetailsModel> GetAllPanelConfigurationsByModuleId(int panelId, int moduleId, int userId, string userName)
        {
            var items = new DisplaySettingsServiceClient().GetVmWebSetting()?.ConfigurationItems ?? new List<ConfigurationItemModel>();
            bool isEnable;
            return items.Select(i => new PanelConfigurationDetailsModel
            {
                ItemName = i.SystemName,
                ItemValue = i.ItemMetaData?.Value,
                IsEnable = bool.TryParse(i.ItemMetaData?.Value, out isEnable) && isEnable
            }).ToList();
        }

        /// <summary>
        /// Saves the settings page's values (item name to value) as the VM web settings.
        /// </summary>
        public StatusModel SavePanelConfigurationSettings(int panelId, Dictionary<string, string> itemValues)
        {
            var input = new ConfigurationItemsInputModel
            {
                ConfigurationItems = (itemValues ?? new Dictionary<string, string>())
                    .Select(i => new ConfigurationItemInputModel { SystemName = i.Key, Value = i.Value }).ToList()
            };
            return new DisplaySettingsServiceClient().UpdateVmWebSetting(input);
        }

        #endregion
    }
}
