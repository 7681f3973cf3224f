/*
 * Serves the customer-settings pages for dedicated servers and load balancers. Each view action
 * fetches its model from the customer-settings service client, stamps the request's id onto it and
 * renders it. Each save action hands the posted model back to the same client and turns the
 * returned status into a message. Load balancer saves first look up the chosen server in the
 * server list from the servers client, so that list is fetched on every page render and every
 * save. SaveStatus gives the page's script the same success or failure wording for every save.
 */
using System;
using System.Linq;
using BRARENEX.Web.Common;
using System.Web;
using System.Web.Mvc;
using System.Security.Principal;

using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Common.Logging;

using BRARENEX.Web.Models.CustomerSettings;

namespace BRARENEX.Web.Controllers
{
    public partial class CustomerSettingsController : BaseController
    {
        #region Dedicated Servers

        #region View

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult DedicatedServerSettings(Int32 userId)
        {
            // the customer's dedicated servers, ticked among the servers to choose from
            var model = _customerSettingsServiceClient.GetDedicatedServerSettingsByUser(userId);
            // The id from the request is copied onto the model, so the view always carries the
            // customer it was opened for, whatever the service filled in.
            model.UserId = userId;
            return View(model);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult DedicatedServerSettingsbyServer(Int32 serverId)
        {
            // the customers the server is dedicated to
            var model = _customerSettingsServiceClient.GetDedicatedServerSettingsByServer(serverId);
            // As above, the requested server id is kept on the model rather than relying on the
            // service to echo it.
            model.ServerId = serverId;
            return View(model);
        }
        #endregion

        #region Ajax Call

        public ActionResult SaveDedicatedServerSettingsbyServer(Int32 serverId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            // The service's status passes straight to SaveStatus, so the script gets a message
            // whether the save worked or not.
            return SaveStatus(_customerSettingsServiceClient.SaveDedicatedServerSettingsByServer(serverId, dedicatedServerSettings));
        }

        [HttpPost]
        public ActionResult SaveDedicatedServerSettings(Int32 userId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            return SaveStatus(_customerSettingsServiceClient.SaveDedicatedServerSettingsByUser(userId, dedicatedServerSettings));
        }
        #endregion Ajax Calls

        #endregion Dedicated Servers

        #region Load Balancer

        #region View
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult LoadBalancerSettings(Int32 userId)
        {
            // A null from the service becomes an empty model, so a customer with no setting yet
            // still gets the page and UserId can be set.
            var model = _customerSettingsServiceClient.GetLoadBalancerSettings(userId) ?? new LoadBalancerSettingModel();
            model.UserId = userId;
            // The list is an empty list, not null, when the servers service returns nothing (see
            // LoadBalancers).
            ViewBag.LoadBalancers = LoadBalancers();
            return View(model);
        }
        #endregion

        #region Ajax Call

        public JsonResult GetLoadBalancerSettings(Int32 userId)
        {
            // Returns the service's answer as is, which may be null; AllowGet lets a plain GET
            // receive the JSON.
            return Json(_customerSettingsServiceClient.GetLoadBalancerSettings(userId), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult SaveLoadBalancerSettings(Int32 userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            // a missing choice shows the page again with the model's message; the back end's
            // refusal with its reason
            var status = ModelState.IsValid ? SaveLoadBalancer(userId, loadBalancerSetting) : null;
            // A null status means the model was invalid and the service was never called.
            if (status == null || !status.IsSuccess)
            {
                // Only a back-end failure adds a message here; invalid input already has its
                // errors in ModelState. For example, a failed status with an empty ErrorDesc shows
                // the localized "NotSaved" text instead.
                if (status != null)
                    ModelState.AddModelError(string.Empty, string.IsNullOrEmpty(status.ErrorDesc) ? Localizer.T("customer-settings", "NotSaved") : status.ErrorDesc);
                // The page is rebuilt from the posted values, so the user id and the server list
                // must be restored before showing it again.
                loadBalancerSetting.UserId = userId;
                ViewBag.LoadBalancers = LoadBalancers();
                return View("LoadBalancerSettings", loadBalancerSetting);
            }
            // Success redirects to the GET action, so refreshing the page reloads the settings
            // instead of posting the save again.
            return RedirectToAction("LoadBalancerSettings", new { userId });
        }

        [HttpPost]
        public JsonResult SaveUserLoadBalancerSettings(Int32 userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            // Unlike SaveLoadBalancerSettings, this skips the ModelState check and always calls
            // the service.
            return (JsonResult)SaveStatus(SaveLoadBalancer(userId, loadBalancerSetting));
        }
        #endregion Ajax Calls

        #endregion Load Balancer

        #region Private Methods

        /// <summary>
        /// A save's outcome for the page's script: its status and the message to show.
        /// </summary>
        private ActionResult SaveStatus(BRARENEX.Web.Models.Shared.StatusModel status)
        {
            // IsSuccess true gives the "Saved" text. False with an empty ErrorDesc gives
            // "NotSaved". False with ErrorDesc "Disk full" shows "Disk full".
            return JsStatusMessage(status.IsSuccess, status.IsSuccess ? Localizer.T("customer-settings", "Saved")
                : string.IsNullOrEmpty(status.ErrorDesc) ? Localizer.T("customer-settings", "NotSaved") : status.ErrorDesc);
        }

        /// <summary>
        /// The servers a customer's sites can be balanced on (the web servers).
        /// </summary>
        private System.Collections.Generic.IList<BRARENEX.Web.Models.Servers.ServerModel> LoadBalancers()
        {
            // An empty search model is passed, so no search filter is set.
            var servers = _serversServiceClient.GetLoadBalancerServers(new BRARENEX.Web.Models.Servers.ServersSearchModel());
            // A null result or a null list both become an empty list, so callers can enumerate
            // without checks.
            return servers == null || servers.Servers == null ? new System.Collections.Generic.List<BRARENEX.Web.Models.Servers.ServerModel>() : servers.Servers;
        }

        /// <summary>
        /// Saves the load balancer chosen by its name, with the id of the server of that name.
        /// </summary>
        private BRARENEX.Web.Models.Shared.StatusModel SaveLoadBalancer(int userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            // The match is on SystemName with string ==, so it is exact and case-sensitive. If the
            // posted name matches a server whose ServerId is 7, UserLBSId becomes 7.
            var chosen = LoadBalancers().FirstOrDefault(s => s.SystemName == loadBalancerSetting.UserLBSName);
            // With no match, the posted UserLBSId is left as it came in.
            if (chosen != null)
                loadBalancerSetting.UserLBSId = chosen.ServerId;
            return _customerSettingsServiceClient.SaveLoadBalancerSetting(userId, loadBalancerSetting);
        }

        #endregion
    }
}
