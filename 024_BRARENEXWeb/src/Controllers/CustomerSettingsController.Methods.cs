using System;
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
            // MVC turns a null ActionResult into an empty response, so this page currently renders
            // nothing.
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult DedicatedServerSettingsbyServer(Int32 serverId)
        {
            return null;
        }
        #endregion

        #region Ajax Call

        /// <summary>
        /// Without an HttpPost attribute this save action also answers GET requests, unlike
        /// SaveDedicatedServerSettings.
        /// </summary>
        public ActionResult SaveDedicatedServerSettingsbyServer(Int32 serverId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            return null;
        }

        /// <summary>
        /// Restricted to POST, so a GET to this URL finds no matching action.
        /// </summary>
        [HttpPost]
        public ActionResult SaveDedicatedServerSettings(Int32 userId, DedicatedServerSettingsModel dedicatedServerSettings)
        {
            return null;
        }
        #endregion Ajax Calls

        #endregion Dedicated Servers

        #region Load Balancer

        #region View
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult LoadBalancerSettings(Int32 userId)
        {
            return null;
        }
        #endregion

        #region Ajax Call

        /// <summary>
        /// A JsonResult returned from a GET normally needs JsonRequestBehavior.AllowGet, or MVC
        /// refuses to serialize it.
        /// </summary>
        public JsonResult GetLoadBalancerSettings(Int32 userId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult SaveLoadBalancerSettings(Int32 userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            return null;
        }

        /// <summary>
        /// Unlike SaveLoadBalancerSettings, this is declared to return JSON, so callers expect a
        /// JSON body rather than a view.
        /// </summary>
        [HttpPost]
        public JsonResult SaveUserLoadBalancerSettings(Int32 userId, LoadBalancerSettingModel loadBalancerSetting)
        {
            return null;
        }
        #endregion Ajax Calls

        #endregion Load Balancer
    }
}
