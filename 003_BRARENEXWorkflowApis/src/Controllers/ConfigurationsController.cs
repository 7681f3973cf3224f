/*
 * Serves the panel's configuration sections over HTTP under the panel-conf prefix. Each action
 * hands off to a transaction service and returns its result with status 200. Reads are keyed by
 * the owner account id. Writes first pass through ForCaller, which stamps the owner id and the
 * acting user's id onto the body. Host-panel access is handled as one list of IP addresses with no
 * owner id, and authentication settings are looked up by type name and normalised through
 * ToConfigurationItemsInput.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// ValidateRights sits on the class, so it applies to every action here, including the private
    /// helpers' callers; actions that write also carry ValidateModel and Audit of their own.
    /// </summary>
    [RoutePrefix("panel-conf")]
    [ValidateRights]
    public class ConfigurationsController : BaseController
    {
        /// <summary>
        /// Backs every settings section; which section is read or written is chosen by the
        /// ConfigurationSectionsEnum value each action passes.
        /// </summary>
        private readonly IHcConfigurationsTransaction _hcConfigurationsTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IDiskUsageTransaction _diskUsageTransaction;
        private readonly IBandWidthUsageTransaction _bandWidthUsageTransaction;
        /// <summary>
        /// In this controller it is used only by VerifyAuthSettings.
        /// </summary>
        private readonly IUserTransaction _userTransaction;
        /// <summary>
        /// Only stores the injected services; no action logic runs at construction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigurationsController(IHcConfigurationsTransaction hcConfigurationsTransaction, IUserPermissionsTransaction userPermTransaction, IDiskUsageTransaction diskUsageTransaction, IBandWidthUsageTransaction bandWidthUsageTransaction, IUserTransaction userTransaction) {
            _hcConfigurationsTransaction = hcConfigurationsTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _diskUsageTransaction = diskUsageTransaction;
            _bandWidthUsageTransaction = bandWidthUsageTransaction;
            _userTransaction = userTransaction;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("disk-usage-settings")]
        public HttpResponseMessage GetDiskUseageSettings(bool metadata = true) {
            // Reads by ApiUserOwnerId rather than ApiUserId, so every user under one owner gets
            // the same disk-usage settings.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetUsageSettings(ApiUserOwnerId, ConfigurationSectionsEnum.DiskUsageSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("bandwidth-usage-settings")]
        [HttpGet]
        public HttpResponseMessage GetBandwidthUseageSettings(bool metadata = true) {
            // Same call as the disk-usage read; only the section value differs, which is what
            // keeps the two stores apart.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetUsageSettings(ApiUserOwnerId, ConfigurationSectionsEnum.BandwidthUsageSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("disk-usage-settings")]
        [Audit ( "DiskUsageSettings", "SaveDiskUsageSettings")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage SaveDiskUsageSettings(ConfigurationItemsInputDto settings) {
            // Usage sections are written with SaveUsageSettings and read with GetUsageSettings;
            // pairing a usage section with the general-settings methods would target a different
            // store.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveUsageSettings(ForCaller(settings), ConfigurationSectionsEnum.DiskUsageSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("bandwidth-usage-settings")]
        [ValidateModel]
        [HttpPost]
        [Audit ( "BandwidthUsageSettings", "SaveBandwidthUsageSettings")]
        public HttpResponseMessage SaveBandwidthUsageSettings(ConfigurationItemsInputDto settings) {
            // ForCaller overwrites any UserId or LoggedInUserId sent by the client before the
            // save.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveUsageSettings(ForCaller(settings), ConfigurationSectionsEnum.BandwidthUsageSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("password-complexity")]
        public HttpResponseMessage GetPasswordComplexity(bool metadata = true) {
            // Password complexity is stored as a general-settings section, not a usage section, so
            // it uses GetGeneralSettings.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetGeneralSettings(ApiUserOwnerId, ConfigurationSectionsEnum.PasswordComplexity));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HttpPut]
        [ValidateModel]
        [Route("password-complexity")]
        [Audit("DisplaySettings", "UpdatePasswordComplexity")]
        public HttpResponseMessage UpdatePasswordComplexity(ConfigurationItemsInputDto settings) {
            // This is a PUT, unlike the other section saves, which are POSTs on the same route as
            // their GET.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveGeneralSettings(ForCaller(settings), ConfigurationSectionsEnum.PasswordComplexity));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("general-settings")]
        [HttpGet]
        public HttpResponseMessage GetGeneralSettings(bool metadata = true) {
            // Owner-scoped read of the general-settings section.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetGeneralSettings(ApiUserOwnerId, ConfigurationSectionsEnum.GeneralSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [ValidateModel]
        [Audit ( "GeneralSettings", "SaveGeneralSettings")]
        [Route("general-settings")]
        [HttpPost]
        public HttpResponseMessage SaveGeneralSettings(ConfigurationItemsInputDto settings) {
            // Writes through the same SaveGeneralSettings path as password complexity and
            // additional services, told apart only by the section value.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveGeneralSettings(ForCaller(settings), ConfigurationSectionsEnum.GeneralSettings));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("additional-services")]
        public HttpResponseMessage GetAdditionalServices(bool metadata = true) {
            // The enum member is spelled AddionalServices; the save below must use the same member
            // or it writes a different section.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetGeneralSettings(ApiUserOwnerId, ConfigurationSectionsEnum.AddionalServices));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("additional-services")]
        [ValidateModel]
        [Audit ( "AdditionalServicesSettings", "SaveAdditionalServices")]
        [HttpPost]
        public HttpResponseMessage SaveAdditionalServices(ConfigurationItemsInputDto settings) {
            // Saved as a general-settings section keyed by the owner id from ForCaller.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveGeneralSettings(ForCaller(settings), ConfigurationSectionsEnum.AddionalServices));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("host-panel-access")]
        [HttpGet]
        public HttpResponseMessage HostPanelAccess() {
            // No user id is passed, so the access list returned is the same for every caller.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetHostPanelAccess());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("host-panel-access")]
        [ValidateModel]
        [Audit ( "Configurations", "PermitHostPanelAccess")]
        [HttpPost]
        public HttpResponseMessage PermitHostPanelAccess(HostPanelAccessListDto input) {
            // Replaces whatever AddedBy the client sent with the acting user's id.
            input.AddedBy = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.PermitHostPanelAccess(input));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("host-panel-access")]
        [Audit ( "Configurations", "DeleteHostPanelAccess", "hostPanelAccessId")]
        [HttpDelete]
        public HttpResponseMessage DeleteHostPanelAccess([FromBody] HostPanelAccessDeleteDto input) {
            // ClearAll removes the whole permission list; else the addresses' permits are reverted
            // and the list keeps the others (the revert stores the list it is given).
            input.ModifiedBy = ApiUserId;
            // A missing address list is treated as empty, so the filter below yields an empty list
            // instead of failing.
            var permitted = _hcConfigurationsTransaction.GetHostPanelAccess().IpAddresses ?? new List<string>();
            var status = input.ClearAll
                ? _hcConfigurationsTransaction.DeleteHostPanelAccessPermission(input)
                : _hcConfigurationsTransaction.PermitHostPanelAccessRevert(new HostPanelAccessListDto { IpAddresses = permitted.Where(ip => input.IpAddresses == null || !input.IpAddresses.Contains(ip)).ToList(), AddedBy = ApiUserId });
            // Returns the status from whichever path ran, with HTTP 200 in both cases.
            return Request.CreateResponse(HttpStatusCode.OK, status);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("auth-setting-types")]
        [HttpGet]
        public HttpResponseMessage GetAuthSettingTypes() {
            // An empty filter DTO asks for every authentication type.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetAuthSettingTypes(new AuthSettingDto()));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("auth-setting-types/active")]
        public HttpResponseMessage GetActiveAuthSettingType() {
            var types = _hcConfigurationsTransaction.GetAuthSettingTypes(new AuthSettingDto());
            // The first type with IsActive set is returned; if none is active, the body is null
            // with status 200.
            return Request.CreateResponse(HttpStatusCode.OK, types.AuthSettings.FirstOrDefault(t => t.IsActive));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("auth-settings")]
        [HttpGet]
        public HttpResponseMessage GetAuthSettings([FromUri] string sectionName, bool metadata = true) {
            // Filters by SystemName and takes the first match; an unknown sectionName leaves type
            // null.
            var type = _hcConfigurationsTransaction.GetAuthSettingTypes(new AuthSettingDto { SystemName = sectionName }).AuthSettings.FirstOrDefault();
            // When no type matched, ToConfigurationItemsInput receives null and returns a new
            // empty input DTO, so the response still carries the section name.
            var settings = ToConfigurationItemsInput(type == null ? null : type.SettingValues);
            return Request.CreateResponse(HttpStatusCode.OK, new ConfigurationItemsDto
            {
                ConfigurationName = sectionName,
                Section = sectionName,
                ConfigurationItems = ConfigurationItemsDto.Items(settings.ConfigurationItems)
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Route("auth-settings")]
        [Audit ( "AuthSettings", "SaveAuthSettings")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SaveAuthSettings(ConfigurationItemsInputDto settings, [FromUri] string authType) {
            // authType comes from the query string and the settings from the body; the two are
            // bound separately.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveAuthSettings(ForCaller(settings), authType));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [ValidateModel]
        [Audit ( "AuthSettings", "VerifyAuthSettings")]
        [Route("verify-auth-settings")]
        [HttpPost]
        public HttpResponseMessage VerifyAuthSettings(VerifyAuthSettingsDto settings) {
            // The body goes straight to the user transaction without ForCaller, so no owner or
            // caller id is stamped on it.
            return Request.CreateResponse(HttpStatusCode.OK, _userTransaction.VerifyAuthSettings(settings));
        }
        /// <summary>
        /// The settings as the caller's account saves them.
        /// </summary>
        private ConfigurationItemsInputDto ForCaller(ConfigurationItemsInputDto settings)
        {
            // Settings are owned by the account owner, while LoggedInUserId records who made the
            // change; the same instance is changed in place and returned.
            settings.UserId = ApiUserOwnerId;
            settings.LoggedInUserId = ApiUserId;
            return settings;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ConfigurationItemsInputDto ToConfigurationItemsInput(object configurationItemParameter) {
            // Values that are already the input DTO are returned as they are, with no copy.
            var settings = configurationItemParameter as ConfigurationItemsInputDto;
            if (settings != null)
            {
                return settings;
            }
            // A string is taken as JSON text. Any other non-null object is serialised to JSON
            // first, so it is mapped onto the DTO by matching property names.
            var json = configurationItemParameter as string ?? (configurationItemParameter == null ? null : JsonConvert.SerializeObject(configurationItemParameter));
            // Null, an empty string, or JSON that deserialises to null (such as the text null) all
            // end as a new empty DTO, so callers never get null back.
            return (string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<ConfigurationItemsInputDto>(json)) ?? new ConfigurationItemsInputDto();
        }
    }
}
