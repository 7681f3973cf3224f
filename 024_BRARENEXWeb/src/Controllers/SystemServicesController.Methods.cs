/*
 * Lists and controls operating system services on a server chosen by its IP address.
 * GetAllSecondaryServers supplies the servers as IP and display-name pairs for a combobox. The
 * chosen IP is passed to ListServices and to each control action. Every control action builds a
 * model with only the service name, passes it with the IP to the services client, and returns that
 * client's status as JSON.
 */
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
using BRARENEX.Web.Models.ServerInfo;
using System.Linq;

namespace BRARENEX.Web.Controllers
{
    public partial class SystemServicesController : BaseController
    {
        #region Index
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            // The page starts with an empty model; services are loaded later per server through
            // ListServices.
            return View(new SystemServicesModel());
        }

        public PartialViewResult ListServices(string serverIp)
        {
            // A null answer becomes an empty model, so the partial still renders for an
            // unreachable or empty server.
            var services = _servicesServiceClient.GetAllServices(serverIp) ?? new SystemServicesModel();
            // The IP is kept on the model so the rendered list knows which server its services
            // belong to.
            services.RecordParam = serverIp;
            return PartialView(services);
        }

        public ActionResult StopService(string serviceName, string serverIp)
        {
            // The target machine comes from serverIp, not from the model.
            var status = _servicesServiceClient.StopService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            // AllowGet is required because this action answers GET; without it MVC refuses to
            // return JSON to a GET request.
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult StartService(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.StartService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult PauseService(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.PauseService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ContinueService(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.ContinueService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RestartService(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.RestartService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The platform defaults to an empty string and is passed on unchanged; ConfiguredOnly
        /// false also asks for servers not marked configured.
        /// </summary>
        public JsonResult GetAllSecondaryServers(string platform = "")
        {
            var servers = _serversServiceClient.GetAllServers(new ServersSearchModel { Platform = platform, ConfiguredOnly = false });
            var options = (servers == null || servers.Servers == null ? new List<ServerModel>() : servers.Servers)
                .Where(server => !string.IsNullOrEmpty(server.ServerIp))
                .Select(server => new AyncComboboxDataOptionModel { Value = server.ServerIp, DisplayName = server.SystemNameWithIp }).ToList();
            return Json(options, JsonRequestBehavior.AllowGet);
        }

        #endregion Index
        #region Windows 

        /// <summary>
        /// These actions change a service's start mode rather than its running state, using the
        /// same name and IP pattern as above.
        /// </summary>
        public ActionResult SetServiceManual(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.SetServiceManual(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult SetServiceAutomatic(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.SetServiceAutomatic(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DisableService(string serviceName, string serverIp)
        {
            var status = _servicesServiceClient.DisableService(new SystemServiceModel { ServiceName = serviceName }, serverIp);
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
