using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Each method builds its address from the base URL for the HTTP verb, then appends a settings
    /// route; the verb passed to GetServiceUrl must match the Get or PostAsync call that follows.
    /// </summary>
    public class DisplaySettingsServiceClient : ServiceClientBase
    {
        public ConfigurationItemsModel GetDisplaySettings()
        {
            // Display, VM web and hybrid mail settings all come back as ConfigurationItemsModel,
            // so one view model shape serves the three groups.
            var url = GetServiceUrl("Get") + "/settings/display-settings";
            return Get<ConfigurationItemsModel>(url);
        }
        public StatusModel UpdateDisplaySettings(ConfigurationItemsInputModel settings)
        {
            // the back end saves them with a PUT on the route it reads them from
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, "settings/display-settings");
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        /// <summary>
        /// The signed-in user's settings are its display settings (the back end serves no other
        /// route for them).
        /// </summary>
        public UserSettingsModel GetUserSettings()
        {
            var url = GetServiceUrl("Get") + "/settings/display-settings";
            return Get<UserSettingsModel>(url);
        }
        public ConfigurationItemsModel GetVmWebSetting()
        {
            // the back end reads (GET) and saves (POST) the panel-wide VM web console settings at settings/virtulization-web-console
            var url = GetServiceUrl("Get") + "/settings/virtulization-web-console";
            return Get<ConfigurationItemsModel>(url);
        }
        public string GetVmWebUrl()
        {
            // Only the URL is read here, deserialized as a plain string rather than the full
            // settings list.
            var url = GetServiceUrl("Get") + "/Settings/VMWeb/url";
            return Get<string>(url);
        }
        public StatusModel UpdateVmWebSetting(ConfigurationItemsInputModel settings)
        {
            var url = GetServiceUrl("Post") + "/settings/virtulization-web-console";
            return PostAsync<StatusModel>(url, settings);
        }
        public ConfigurationItemsModel GetExgHybridSettings() {
            var url = GetServiceUrl("Get") + "/exchange-hybrid-settings";
            return Get<ConfigurationItemsModel>(url);
        }
        public StatusModel UpdateExgHybridSettings(ConfigurationItemsInputModel settings) {
            // the back end saves them with a PUT on the route it reads them from
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, "exchange-hybrid-settings"), settings);
        }

        #region Virtual machine defaults

        /// <summary>
        /// The values a machine's quota can take on the add form: the VM web setting named after the quota,
        /// each of its values, the setting's own value the default.
        /// </summary>
        public List<QuotaSettingModel> GetSettingsByQuotaType(int userId, string userName, VmQuotas quotaType)
        {
            var item = GetVmWebSettingItem(quotaType.ToString());
            var defaultValue = item?.ItemMetaData?.Value;
            var values = item?.ControlValues?.Select(v => v.Value).ToList() ?? new List<string>();
            if (!values.Any() && defaultValue != null)
            {
                values.Add(defaultValue);
            }

            int number;
            return values.Where(v => int.TryParse(v, out number))
                .Select(v => new QuotaSettingModel { QuotaValue = int.Parse(v), IsDefault = v == defaultValue })
                .ToList();
        }

        /// <summary>
        /// The default memory, maximum memory, disk and additional disk of a new machine (the VM web settings
        /// DefaultRamSize, DefaultRam, DefaultHddSize and VhdDefaultAdditionalHdd; 0 where unset).
        /// </summary>
        public int GetDefaultRamSize(int userId, string userName) => GetVmWebSettingValue("DefaultRamSize");

        public int GetDefaultRam(int userId, string userName) => GetVmWebSettingValue("DefaultRam");

        public int GetDefaultHddSize(int userId, string userName) => GetVmWebSettingValue("DefaultHddSize");

        public int GetVhdDefaultAdditionalHdd(int userId, string userName) => GetVmWebSettingValue("VhdDefaultAdditionalHdd");

        private ConfigurationItemModel GetVmWebSettingItem(string systemName)
        {
            return GetVmWebSetting()?.ConfigurationItems?.FirstOrDefault(i => string.Equals(i.SystemName, systemName, StringComparison.OrdinalIgnoreCase));
        }

        private int GetVmWebSettingValue(string systemName)
        {
            int value;
            return int.TryParse(GetVmWebSettingItem(systemName)?.ItemMetaData?.Value, out value) ? value : 0;
        }

        #endregion
    }
}
