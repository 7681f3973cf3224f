/*
 * Contract for panel configuration. Display, usage and general settings are each read by user id
 * and section and saved from a ConfigurationItemsInputDto and a section. Authentication settings,
 * VM web console settings and host panel access permissions have their own members.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Notification;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IHcConfigurationsTransaction

    {
        ConfigurationItemsDto GetDisplaySettings(int userId, string section);
        ConfigurationItemsDto UpdateDisplaySettings(ConfigurationItemsInputDto settings, string section);
        ConfigurationItemsDto GetUsageSettings(int userId, string section);
        ConfigurationItemsDto SaveUsageSettings(ConfigurationItemsInputDto settings, string section);
        ConfigurationItemsDto GetGeneralSettings(int userId, string section);
        ConfigurationItemsDto SaveGeneralSettings(ConfigurationItemsInputDto settings, string section);

        /// <summary>
        /// Unlike the other savers, the second argument is an authType rather than a section.
        /// </summary>
        ConfigurationItemsDto SaveAuthSettings(ConfigurationItemsInputDto settings, string authType);

        /// <summary>
        /// The VM web console getter takes no user or section, unlike the display, usage and
        /// general getters.
        /// </summary>
        ConfigurationItemsDto GetVMWebConsoleSettings();

        ConfigurationItemsDto SaveVMWebConsoleSettings(ConfigurationItemsInputDto settings);

        HostPanelAccessListDto GetHostPanelAccess();
        /// <summary>
        /// Permitting and reverting both take the same HostPanelAccessListDto, while deletion takes
        /// its own HostPanelAccessDeleteDto.
        /// </summary>
        StatusDto PermitHostPanelAccess(HostPanelAccessListDto input);
        StatusDto PermitHostPanelAccessRevert(HostPanelAccessListDto input);
        StatusDto DeleteHostPanelAccessPermission(HostPanelAccessDeleteDto input);
        AuthSettingsDto GetAuthSettingTypes(AuthSettingDto authSettingsDto);

        /// <summary>
        /// The panel's own configuration values (HostUrl, …) as key/value pairs.
        /// </summary>
        IList<DetailKeyValuePairDto> GetConfigurations();
    }
}
