/*
 * Builds each request from the service root URL and one route constant of ConfigurationController,
 * then hands it to HttpRequestHelper with a verb and, for writes and searches, a model. Reads of
 * settings send no model and come back as ConfigurationItemsModel, so the usage, password,
 * general, additional-service and per-section authentication settings share one shape. Writes send
 * a ConfigurationItemsInputModel or a host-panel model and return the back end's StatusModel. No
 * state is kept between calls: each method makes its own URL builder, so calls can come in any
 * order.
 */
using BRARENEX.Web.Models.Configurations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Reads and saves the panel's settings (usage, password complexity, authentication, general,
    /// additional services, host panel access) and reads the usage reports on the back end. The
    /// back end has no route that tells whether to show a graph, so ShowGraph gives null.
    /// </summary>
    public class ConfigurationServiceClient : ServiceClientBase
    {
        /// <summary>
        /// Usage settings come in pairs: this read and GetBandwidthUsageSettings each fetch one
        /// list of items, and the matching Save method sends the edited list back by POST.
        /// </summary>
        public ConfigurationItemsModel GetDiskUsageSettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetDiskUsageSettings);
            // Object as the second type argument marks a call with no model, so only the route
            // decides what comes back.
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ConfigurationItemsModel GetBandwidthUsageSettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetBandwidthUsageSettings);
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Sends the whole input model as the POST's content; the outcome comes back only as a
        /// status, not as the saved items.
        /// </summary>
        public StatusModel SaveDiskUsageSettings(ConfigurationItemsInputModel settings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.SaveDiskUsageSettings);
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel SaveBandwidthUsageSettings(ConfigurationItemsInputModel settings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.SaveBandwidthUsageSettings);
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Takes no search input; no route of the back end answers it, so it returns null and
        /// callers cannot use it to decide whether to show a graph.
        /// </summary>
        public StatusModel ShowGraph()
        {
            return null;
        }

        public DiskUsageReportModel DiskSpaceGraph(UsageSearchModel graphSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.DiskSpaceGraph);
            // Flag is set on the URL by hand as well as travelling inside the search model, so a
            // null graphSearchModel throws a NullReferenceException here, before any request is
            // made.
            url.AddParameter("flag", graphSearchModel.Flag);
            return HttpRequestHelper<DiskUsageReportModel, UsageSearchModel>.Instance.Urlsetting(url, graphSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public UsersUsageReportModel DiskUsageUsersList(UsageSearchModel graphSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.DiskUsageUsersList);
            // Unlike DiskSpaceGraph, no flag is added to the URL; the search model is the only
            // input sent along, so a null model is handed on to the helper rather than failing in
            // this method.
            return HttpRequestHelper<UsersUsageReportModel, UsageSearchModel>.Instance.Urlsetting(url, graphSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public BandwidthUsageReportModel BandwidthGraph(UsageSearchModel graphSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.BandwidthGraph);
            // Same pattern as DiskSpaceGraph: the flag is copied to the URL by hand, so both graph
            // reads fail with a NullReferenceException on a null search model.
            url.AddParameter("flag", graphSearchModel.Flag);
            return HttpRequestHelper<BandwidthUsageReportModel, UsageSearchModel>.Instance.Urlsetting(url, graphSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public UsersUsageReportModel BandwidthUsageUsersList(UsageSearchModel graphSearchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.BandwidthUsageUsersList);
            return HttpRequestHelper<UsersUsageReportModel, UsageSearchModel>.Instance.Urlsetting(url, graphSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Read here and written back by UpdatePasswordComplexity, which uses PUT where the other
        /// settings saves in this class use POST.
        /// </summary>
        public ConfigurationItemsModel GetPasswordComplexity()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetPasswordComplexity);
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Lists the authentication types to choose from; GetActiveAuthSettingType reads the one in
        /// use and GetAuthSettings reads the items of one section.
        /// </summary>
        public AuthSettingsModel GetAuthSettingTypes()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetAuthSettingTypes);
            return HttpRequestHelper<AuthSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// When the back end answers with none, callers find no active authentication type and
        /// must choose their own fallback.
        /// </summary>
        public ActiveAuthSettingTypeModel GetActiveAuthSettingType()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetActiveAuthSettingType);
            return HttpRequestHelper<ActiveAuthSettingTypeModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ConfigurationItemsModel GetAuthSettings(string sectionName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetAuthSettings);
            // The section name goes into the URL as given; a null or empty name is not checked
            // here and is passed on to the builder.
            url.AddParameter("sectionName", sectionName);
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The authentication type travels apart from the settings, as a query value.
        /// </summary>
        public StatusModel SaveAuthSettings(ConfigurationItemsInputModel settings, string authType)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.SaveAuthSettings);
            url.AddParameter("authType", authType);
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdatePasswordComplexity(ConfigurationItemsInputModel settings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.UpdatePasswordComplexity);
            // PUT here, unlike the POST of the other settings saves; the verb has to match what
            // this route accepts.
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public ConfigurationItemsModel GetGeneralSettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetGeneralSettings);
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SaveGeneralSettings(ConfigurationItemsInputModel settings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.SaveGeneralSettings);
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public ConfigurationItemsModel GetAddionalServicesSettings()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.GetAddionalServicesSettings);
            return HttpRequestHelper<ConfigurationItemsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SaveAddionalServicesSettings(ConfigurationItemsInputModel settings)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.SaveAddionalServicesSettings);
            return HttpRequestHelper<StatusModel, ConfigurationItemsInputModel>.Instance.Urlsetting(url, settings)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Access is granted, listed and deleted through separate calls on one route.
        /// </summary>
        public StatusModel PermitHostPanelAccess(HostPanelAccessListModel model)
        {
            // Posts the whole access list model; HostPanelAccess reads back the same type, so a
            // list that was read can be edited and posted again.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.PermitHostPanelAccess);
            return HttpRequestHelper<StatusModel, HostPanelAccessListModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public HostPanelAccessListModel HostPanelAccess()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.HostPanelAccess);
            return HttpRequestHelper<HostPanelAccessListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel DeleteHostPanelAccess(HostPanelAccessDeleteModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.DeleteHostPanelAccess);
            // DELETE with a model: what to remove travels in the HostPanelAccessDeleteModel, not
            // as a URL parameter.
            return HttpRequestHelper<StatusModel, HostPanelAccessDeleteModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// The status tells callers whether the authentication server could be reached with the
        /// settings.
        /// </summary>
        public StatusModel CheckAuthConnectivity(VerifyAuthSettingsModel verifyAuthSettingsModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ConfigurationController.CheckAuthConnectivity);
            // The settings to test are posted as a VerifyAuthSettingsModel, separate from the
            // ConfigurationItemsInputModel that SaveAuthSettings stores, so the test takes its own
            // model rather than the saved items.
            return HttpRequestHelper<StatusModel, VerifyAuthSettingsModel>.Instance.Urlsetting(url, verifyAuthSettingsModel)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
    }
}
