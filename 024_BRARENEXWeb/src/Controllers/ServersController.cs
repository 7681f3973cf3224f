using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Helpers.ActionHelpers;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ServersController : BaseController
    {
        private readonly ServersServiceClient _serverServiceClient;
        private readonly RepositoriesServiceClient _repositoryServiceClient;

        public ServersController()
        {
            _serverServiceClient = new ServersServiceClient();
            _repositoryServiceClient = new RepositoriesServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            var model = new ServersSearchModel
            {
                AdvanceSearch = true
            };
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddServer(string platform, string rolesType, bool onPremises = true, string viewTitle = "")
        {
            var model = new ServerModel
            {
                RolesType = rolesType,
                Platform = platform,
                OnPremises = onPremises,
                ViewTitle = viewTitle
            };
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditServer(int serverId)
        {
            var model = _serverServiceClient.GetServers(serverId: serverId).ToDomainModel().FirstOrDefault();
            return View("AddServer", model);
        }

        public ActionResult DeleteServer(int serverId)
        {
            _serverServiceClient.DeleteServer(serverId);
            return Redirect("/Servers");
        }

        public PartialViewResult ListServers(ServersSearchModel server)
        {
            if (server == null)
            {
                server = new ServersSearchModel();
            }
            return PartialView(server);
        }

        [HttpPost]
        public ActionResult SaveRoles(ServerModel serverModel, Dictionary<string, string> serverRoles)
        {
            return Redirect(serverModel.OnPremises ? "/Servers" : "/Infrastructure");
        }

        [HttpPost]
        public ActionResult AddServer(ServerModel serverModel, Dictionary<string, string> serverRoles = null)
        {
            _serverServiceClient.AddServer(serverModel.ToApiModel());
            return Redirect(serverModel.OnPremises ? "/Servers" : "/Infrastructure");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditServerRole(int targetServerId, string platform, bool isAddServer = false)
        {
            var model = _serverServiceClient.GetServers(serverId: targetServerId).ToDomainModel().FirstOrDefault();
            return View(model);
        }

        public JsonResult GetServerInfo(string serverIp, string platform, string userName, string userPassword, bool isRepository = false)
        {
            var serverStats = _serverServiceClient.GetServerInfo(serverIp, platform, userName, userPassword);
            if (isRepository == true)
            {
                var repository = _repositoryServiceClient.AddRepository(new RepositoryModel()
                {
                    ServerIpAddress = serverIp,
                    HardDisk = serverStats.HardDisk,
                    Processor = serverStats.TotalRam,
                    Ram = serverStats.TotalRam,
                    ExternalIpAddress = serverStats.ExternalIpAddress,
                    OsName = serverStats.OsName
                });
            }
            return Json(serverStats, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetVmServersCombo(bool isComboBox = true, string platform = "", bool configuredOnly = false, bool includeRepo = false)
        {
            var model = _serverServiceClient.GetServers(serverRoles: "VM", configurationStageCompleted: configuredOnly, runAll: true).ToDomainModel();
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);
            var comboBoxOptions = model.Where(role => !string.IsNullOrEmpty(platform)
                                      ? role.Platform.Equals(platform)
                                      : !string.IsNullOrEmpty(role.ExternalIpAddress)).Select(role => new AyncComboboxDataOptionModel()
                                      {
                                          id = role.ServerIpAddress,
                                          text = (!string.IsNullOrEmpty(role.ExternalIpAddress) && role.ExternalIpAddress != "0.0.0.0"
                                                  ? role.ExternalIpAddress
                                                  : role.ServerIpAddress) + "-" + role.Platform,
                                          servers = role.Servers
                                      }).ToList();
            if (includeRepo)
                comboBoxOptions.Add(new AyncComboboxDataOptionModel() { id = "0", text = "Repository" });

            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAmazonServersCombo(bool isComboBox = true)
        {
            var model = _serverServiceClient.GetServers(serverRoles: "AMS").ToDomainModel();
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);

            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.ServerIpAddress,
                text = ((!string.IsNullOrEmpty(role.ExternalIpAddress) && role.ExternalIpAddress != "0.0.0.0"
                                 ? role.ExternalIpAddress
                                 : role.ServerIpAddress) + "-" + role.Platform),
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetAzureServersCombo(bool isComboBox = true)
        {
            var model = _serverServiceClient.GetServers(serverRoles: "AZS").ToDomainModel();
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);

            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.ServerIpAddress,
                text = ((!string.IsNullOrEmpty(role.ExternalIpAddress) && role.ExternalIpAddress != "0.0.0.0"
                                 ? role.ExternalIpAddress
                                 : role.ServerIpAddress) + "-" + role.Platform),
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetDnsServersCombo()
        {
            var model = _serverServiceClient.GetServers(serverRoles: "DNS").ToDomainModel();
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.Id.ToString(),
                text = ((!string.IsNullOrEmpty(role.ExternalIpAddress) && role.ExternalIpAddress != "0.0.0.0"
                                 ? role.ExternalIpAddress
                                 : role.ServerIpAddress) + "-" + role.Platform),
                servers = role.Servers
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetMailServersCombo()
        {
            var model = _serverServiceClient.GetServers(serverRoles: "MLS").ToDomainModel();
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.Id.ToString(),
                text = ((!string.IsNullOrEmpty(role.ExternalIpAddress) && role.ExternalIpAddress != "0.0.0.0"
                                 ? role.ExternalIpAddress
                                 : role.ServerIpAddress) + "-" + role.Platform),
                servers = role.Servers
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetWebLoadBalancerServers(int userId, string providerName, bool isComboBox = true, string serverRole = "WEBSERVER")
        {
            var servers = _serverServiceClient.GetServers(serverRoles: "WEBSERVER");
            if (!isComboBox)
                return Json(servers.ToDomainModel(), JsonRequestBehavior.AllowGet);
            var comboBoxOptions = servers.ToDomainModel().Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.Id.ToString(),
                text = role.ServerIpAddress + "-" + role.Platform,
                ipAddress = role.ExternalIpAddress != "0.0.0.0" ? role.ExternalIpAddress : role.ServerIpAddress,
                servers = role.Servers
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllServersCombo(string serverRole, string providerName = "", bool configuredOnly = false, bool isComboBox = false)
        {
            var model = _serverServiceClient.GetServers(serversMode: "Serversonly", configurationStageCompleted: configuredOnly, serverRoles: serverRole, runAll: true).ToDomainModel();
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                id = role.ServerIpAddress,
                text = role.ServerIpAddress + "-" + role.Platform,
                servers = role.Servers
            }).ToList();

            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllDatabaseServersInstanceCombo(int serverRoleId, string providerName = "")
        {
            if (serverRoleId == ((int)ServerRoles.SQL))
            {
                var model = _serverServiceClient.GetDatabaseServerInstances(ServerRoles.MSDB.ToString()).ToDomainModel<SqlInstanceModel>();
                var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
                {
                    id = role.SqlInstanceId,
                    text = role.SqlInstanceName,
                }).ToList();
                return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var model = _serverServiceClient.GetDatabaseServerInstances(ServerRoles.MYSQL.ToString()).ToDomainModel<MySqlInstanceModel>();
                var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
                {
                    id = role.SqlInstanceId,
                    text = role.SqlInstanceName,
                }).ToList();
                return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
            }
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ServerDashboard(int serverId)
        {
            var model = _serverServiceClient.GetServers(serverId: serverId).ToDomainModel().FirstOrDefault();

            return View(model);
        }

        public JsonResult GetRamUsageSummary(int serverId = 1)
        {
            var model = _serverServiceClient.GetRamUsageCount(serverId).ToDomainModel();

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetProcessorUsageSummary(int serverId = 1)
        {
            var model = _serverServiceClient.GetProcessorUsageCount(serverId).ToDomainModel();
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RestartServer(int serverId)
        {
            _serverServiceClient.RestartServer(serverId);
            return null;
        }
    }
}
