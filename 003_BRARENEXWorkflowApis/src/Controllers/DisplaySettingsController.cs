using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helper.Enums;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Controller to manage all display settings for the application.
    /// </summary>
    [RoutePrefix("settings")]
    [ValidateRights]
    public class DisplaySettingsController : BaseController
    {
        # region "Private fields"

        /// <summary>
        /// Both transactions are set once by the injecting constructor and never reassigned, so
        /// instances must not be shared state that changes per request.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IHcConfigurationsTransaction _hcConfigurationsTransaction;

        # endregion "Private fields

        # region "Constructor"
        /// <summary>
        /// Constructor to inject Transaction required for the controller.
        /// </summary>
        public DisplaySettingsController(IHcConfigurationsTransaction hcConfigurationsTransaction,
                                            IUserPermissionsTransaction userPermTransaction)
        {
            _hcConfigurationsTransaction = hcConfigurationsTransaction;
            _userPermTransaction = userPermTransaction;
        }
        # endregion "Constructor"

        #region "Public Methods"

        /// <summary> 
        /// Action to get the Display Settings.
        /// </summary> 
        /// <returns>HttpResponseMessage containing settings list.</returns> 
        [HttpGet]
        [Route("display-settings")]
        public HttpResponseMessage GetDisplaySettings()
        {
            // Resolves to settings/display-settings. GET and PUT share this path and are told
            // apart only by HTTP verb, so a route change must be made on both actions together.
            // The caller's account's settings, else the host's.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetDisplaySettings(ApiUserOwnerId, ConfigurationSectionsEnum.DisplaySettings));
        }

        /// <summary> 
        /// Action to update Display Settings.
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpPut]
        [Route("display-settings")]
        [Audit("DisplaySettings", "UpdateDisplaySettings", "", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateDisplaySettings(ConfigurationItemsInputDto settings)
        {
            // ValidateModel runs before this body, so an invalid ConfigurationItemsInputDto should
            // never reach it.
            settings.UserId = ApiUserOwnerId;
            settings.LoggedInUserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.UpdateDisplaySettings(settings, ConfigurationSectionsEnum.DisplaySettings));
        }

        /// <summary> 
        /// Action to get the virtualization web console settings. 
        /// </summary> 
        /// <returns>HttpResponseMessage containing display settings.</returns> 
        [HttpGet]
        [Route("virtulization-web-console")]
        public HttpResponseMessage GetVmWebSetting()
        {
            // The path segment is matched literally, so renaming it changes the URL clients
            // already call for both the GET and the POST.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetVMWebConsoleSettings());
        }

        /// <summary> 
        /// Action to update virtualization web console settings. 
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpPost]
        [Route("virtulization-web-console")]
        [ValidateModel]
        [Audit("DisplaySettings", "UpdateVmWebSetting", "settings.UserId", "")]
        public HttpResponseMessage UpdateVmWebSetting(ConfigurationItemsInputDto settings)
        {
            // This update is bound to POST, unlike the display and hybrid updates, which use PUT.
            // Clients must send POST to this path.
            settings.UserId = ApiUserOwnerId;
            settings.LoggedInUserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.SaveVMWebConsoleSettings(settings));
        }

        /// <summary> 
        /// Action to get hybrid mode setting. 
        /// </summary> 
        /// <returns>HttpResponseMessage containing web services.</returns> 
        [HttpGet]
        [Route("~/exchange-hybrid-settings")]
        public HttpResponseMessage GetExchangeHybridSettings()
        {
            // The leading "~/" discards the "settings" prefix, so this resolves to
            // /exchange-hybrid-settings at the site root rather than under settings.
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.GetDisplaySettings(ApiUserOwnerId, ConfigurationSectionsEnum.HybridSettings));
        }

        /// <summary> 
        /// Action to update hybrid mode setting.
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpPut]
        [Route("~/exchange-hybrid-settings")]
        [Audit("DisplaySettings", "UpdateExchangeHybridSettings", "", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateExchangeHybridSettings(ConfigurationItemsInputDto settings)
        {
            // Shares the root-level path with the GET above. Moving one without the other splits
            // the read and write URLs.
            settings.UserId = ApiUserOwnerId;
            settings.LoggedInUserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _hcConfigurationsTransaction.UpdateDisplaySettings(settings, ConfigurationSectionsEnum.HybridSettings));
        }

        #endregion "Public Methods"
    }

}
