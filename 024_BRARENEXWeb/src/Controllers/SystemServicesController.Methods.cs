using System;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using System.Security.Principal;

using System.Web.Mvc;
using System.Web.SessionState;

using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.CustomerSettings;
using System.Collections.Generic;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    public partial class SystemServicesController : BaseController
    {
        #region Index
        /// <summary>
        /// Session state is read-only for this controller, so requests from one session are not
        /// serialized against each other and cannot change session values.
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            return null;
        }

        /// <summary>
        /// The service list is scoped by serverIp alone, and a null or empty address reaches this
        /// action unchanged.
        /// </summary>
        public PartialViewResult ListServices(string serverIp)
        {
            return null;
        }

        public ActionResult StopService(string serviceName, string serverIp)
        {
            return null;
        }

        public ActionResult StartService(string serviceName, string serverIp)
        {
            return null;
        }

        public ActionResult PauseService(string serviceName, string serverIp)
        {
            return null;
        }

        public ActionResult ContinueService(string serviceName, string serverIp)
        {
            return null;
        }

        /// <summary>
        /// This takes the same serviceName and serverIp pair as the start and stop actions, and
        /// none of them limits the HTTP verb, so a GET can trigger it.
        /// </summary>
        public ActionResult RestartService(string serviceName, string serverIp)
        {
            return null;
        }

        /// <summary>
        /// A request without platform binds the empty string rather than null.
        /// </summary>
        public JsonResult GetAllSecondaryServers(string platform = "")
        {
            return null;
        }

        #endregion Index
        #region Windows 

        /// <summary>
        /// The startup-type actions take the same serviceName and serverIp pair as the start and
        /// stop actions and answer GET as well as POST.
        /// </summary>
        public ActionResult SetServiceManual(string serviceName, string serverIp)
        {
            return null;
        }

        public ActionResult SetServiceAutomatic(string serviceName, string serverIp)
        {
            return null;
        }

        public ActionResult DisableService(string serviceName, string serverIp)
        {
            return null;
        }

        #endregion
    }
}
