/*
 * Serves the server-management pages and the JSON lookups behind their drop-downs and charts,
 * passing every read and write on to the back-end service clients. The add and edit forms share
 * the AddServer view, and the roles editor renders the EditServer view. The combo endpoints all go
 * through the private GetServers, which asks the server service for servers of one role and turns
 * a missing answer into an empty list. SaveRoles compares the ticked roles with the roles the
 * server already holds, and sends an add or a delete only where the two differ. The only state is
 * the pair of client objects, which are set once in the constructor and only read afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.Repositories;
using BRARENEX.Web.Models.ServerInfo;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state means requests from one session are not queued behind each other's
    /// session lock. Session writes made in this controller would not be kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ServersController : BaseController
    {
        /// <summary>
        /// Every controller instance builds its own clients, so no client object is shared between
        /// instances.
        /// </summary>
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
            // the page (Servers/Index) is a template page that sets its own title; the servers'
            // grid it renders (ListServers) takes the search
            return View(new TemplateModel());
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddServer(string platform, string rolesType, bool onPremises = true, string viewTitle = "")
        {
            // The query-string values only seed an empty form, and viewTitle falls back to an
            // empty title when it is absent.
            var model = new ServerModel
            {
                RolesType = rolesType,
                Platform = platform,
                OnPremises = onPremises,
                Title = viewTitle
            };
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditServer(int serverId)
        {
            var model = _serverServiceClient.GetServerDetail(serverId);
            // Editing renders the AddServer view with the loaded server, so any change to that
            // view changes both adding and editing.
            return View("AddServer", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteServer(int serverId)
        {
            _serverServiceClient.DeleteServer(serverId);
            // The user goes back to the list through a fixed path, whatever DeleteServer returned.
            return Redirect("/Servers");
        }

        /// <summary>
        /// The grid of the servers the search finds; without a ConfiguredOnly of its own it lists
        /// every server, as the Index's search does.
        /// </summary>
        public PartialViewResult ListServers(ServersSearchModel server)
        {
            // The binder can hand over no search model, and the rest of the method needs one.
            if (server == null)
            {
                server = new ServersSearchModel();
            }
            // This looks only at the URL, so a ConfiguredOnly sent in a form body without the
            // query key is overwritten. For example, a POST with ConfiguredOnly=true in the body
            // and none in the URL ends up searching with false.
            if (Request.QueryString["ConfiguredOnly"] == null)
            {
                server.ConfiguredOnly = false;
            }
            return PartialView(_serverServiceClient.GetAllServers(server));
        }

        /// <summary>
        /// Saves the EditServer page: the account the server's agents are reached with and what its
        /// agent told on Connect (its build, whether it is the primary server), when the page gives
        /// them; then gives the server the roles ticked on its roles editor (serverRoles: the role's
        /// id and "true" when ticked) and takes away those it holds that are not. The first refusal
        /// of the back end is answered with its reason.
        /// </summary>
        [HttpPost]
        public ActionResult SaveRoles(ServerModel serverModel, Dictionary<string, string> serverRoles)
        {
            // Both the user name and the password must be present, or UpdateServer is skipped
            // entirely, and BuildNumber and IsPrimary are not sent either. A failure here returns
            // before any role is touched.
            if (!string.IsNullOrEmpty(serverModel.UserName) && !string.IsNullOrEmpty(serverModel.UserPassword))
            {
                var updated = _serverServiceClient.UpdateServer(new ServerUpdateModel { ServerId = serverModel.ServerId, UserName = serverModel.UserName, UserPassword = serverModel.UserPassword, BuildNumber = serverModel.BuildNumber, IsPrimary = serverModel.IsPrimary });
                if (!updated.IsSuccess)
                    return JsStatusMessage(false, updated.ErrorDesc);
            }
            // The catalogue and the held roles are each fetched once, before the loop. Every tick
            // is compared against this snapshot rather than against the state after earlier
            // changes in the same loop.
            var catalogue = _serverServiceClient.GetRolesNew().Roles;
            var held = _serverServiceClient.GetServerRoleTypes(serverModel.ServerId);
            // A missing dictionary means no roles are sent, so nothing is added or removed and the
            // user is sent back to the list.
            foreach (var role in serverRoles ?? new Dictionary<string, string>())
            {
                int roleId;
                // Keys that are not integers, or that name a role absent from the catalogue, are
                // skipped and never reach the back end.
                var catalogueRole = int.TryParse(role.Key, out roleId) ? catalogue.FirstOrDefault(r => r.RoleId == roleId) : null;
                if (catalogueRole == null)
                    continue;
                // A ticked MVC checkbox posts "true,false", because the helper adds a hidden false
                // field, while an unticked one posts "false". Splitting on the comma and looking
                // for "true" makes the first count as ticked and the second not.
                var ticked = role.Value != null && role.Value.Split(',').Contains("true");
                // Held roles are matched on SelectedRoleId, not on RoleId.
                var holds = held.Any(r => r.SelectedRoleId == roleId);
                // The status stays null when the tick already agrees with what the server holds,
                // and then no call is made.
                StatusModel status = null;
                if (ticked && !holds)
                    status = _serverServiceClient.AddUpdateServerRole(new ServerRoleModel { ServerId = serverModel.ServerId, RoleId = roleId, SystemName = catalogueRole.SystemName, DisplayName = catalogueRole.DisplayName });
                else if (!ticked && holds)
                    status = _serverServiceClient.DeleteServerRole(serverModel.ServerId, roleId);
                // The first refusal stops the loop, and roles already added or removed before it
                // stay changed. An empty ErrorDesc is replaced with the localized NotSaved text.
                if (status != null && !status.IsSuccess)
                    return JsStatusMessage(false, string.IsNullOrEmpty(status.ErrorDesc) ? Localizer.T("server-manager", "NotSaved") : status.ErrorDesc);
            }
            return Redirect("/Servers");
        }

        /// <summary>
        /// Saves the server; a server the back end refuses shows the form again with its reason.
        /// </summary>
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddServer(ServerModel serverModel, Dictionary<string, string> serverRoles = null)
        {
            var saved = _serverServiceClient.AddServer(serverModel);
            // A null reply or a ServerId of 0 both count as not saved.
            if (saved == null || saved.ServerId == 0)
            {
                // The empty key attaches the error to the model as a whole, so it appears in the
                // validation summary. The posted values are redisplayed as they were entered.
                ModelState.AddModelError(string.Empty, saved == null || string.IsNullOrEmpty(saved.ErrorDesc) ? Localizer.T("server-manager", "NotSaved") : saved.ErrorDesc);
                return View("AddServer", serverModel);
            }
            return Redirect("/Servers");
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditServerRole(int targetServerId, string platform, bool isAddServer = false)
        {
            // The server is loaded by targetServerId, and platform and isAddServer do not take
            // part.
            var model = _serverServiceClient.GetServerDetail(targetServerId);
            // the server's roles editor is the EditServer page, with the server roles' catalogue
            model.RolesType = string.IsNullOrEmpty(model.RolesType) ? "ServerRoles" : model.RolesType;
            return View("EditServer", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetServerInfo(string serverIp, string platform, string userName, string userPassword, bool isRepository = false)
        {
            // The credentials go to the server-info service, and the JSON reply is whatever it
            // returns, including null.
            var serverStats = new ServerInfoServiceClient().GetServerInfo(new ServerInfoModel { ServerIp = serverIp, Platform = platform, UserName = userName, UserPassword = userPassword, IsRepository = isRepository });
            // A repository is registered only when the flag is set and information came back. It
            // is named after the reported MachineName, and its result is not included in the JSON
            // reply.
            if (isRepository == true && serverStats != null)
            {
                var repository = _repositoryServiceClient.AddRepository(new RepositoryModel()
                {
                    RepositoryName = serverStats.MachineName,
                    IpAddress = serverIp,
                    UserName = userName,
                    UserPassword = userPassword
                });
            }
            return Json(serverStats, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetVmServersCombo(bool isComboBox = true, string platform = "", bool configuredOnly = false, bool includeRepo = false)
        {
            // VM servers are fetched, and configuredOnly is passed on to the search.
            var model = GetServers("VM", configuredOnly);
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);
            // With a platform given, servers are kept on an exact, case-sensitive platform match.
            // Without one, servers are kept only if they have an IP, since the IP becomes the
            // option's value.
            var comboBoxOptions = model.Where(role => !string.IsNullOrEmpty(platform)
                                      ? role.Platform.Equals(platform)
                                      : !string.IsNullOrEmpty(role.ServerIp)).Select(role => new AyncComboboxDataOptionModel()
                                      {
                                          Value = role.ServerIp,
                                          DisplayName = role.ServerIp + "-" + role.Platform,
                                      }).ToList();
            // The "Repository" entry, with the value "0", is always added last, after every server
            // option.
            if (includeRepo)
                comboBoxOptions.Add(new AyncComboboxDataOptionModel() { Value = "0", DisplayName = "Repository" });

            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAmazonServersCombo(bool isComboBox = true)
        {
            // Options here use the server's IP as the value, like the VM and all-servers combos.
            var model = GetServers("AMS");
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);

            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerIp,
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetAzureServersCombo(bool isComboBox = true)
        {
            // Options here also use the server's IP as the value.
            var model = GetServers("AZS");
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);

            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerIp,
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetDnsServersCombo()
        {
            // DNS options use the ServerId as the value, unlike the IP-valued combos above.
            var model = GetServers("DNS");
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerId.ToString(),
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetMailServersCombo()
        {
            // Mail options also use the ServerId as the value.
            var model = GetServers("MLS");
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerId.ToString(),
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetWebLoadBalancerServers(int userId, string providerName, bool isComboBox = true, string serverRole = "WEBSERVER")
        {
            // The role looked up is always "WEBSERVER", and the options carry the ServerId as
            // their value.
            var servers = GetServers("WEBSERVER");
            if (!isComboBox)
                return Json(servers, JsonRequestBehavior.AllowGet);
            var comboBoxOptions = servers.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerId.ToString(),
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();
            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllServersCombo(string serverRole, string providerName = "", bool configuredOnly = false, bool isComboBox = false)
        {
            // The role comes from the caller, and the default returns the raw server list rather
            // than combo options.
            var model = GetServers(serverRole, configuredOnly);
            if (!isComboBox)
                return Json(model, JsonRequestBehavior.AllowGet);
            var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
            {
                Value = role.ServerIp,
                DisplayName = role.ServerIp + "-" + role.Platform,
            }).ToList();

            return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllDatabaseServersInstanceCombo(int serverRoleId, string providerName = "")
        {
            // A null reply becomes an empty model whose SqlEnabled is false, so the MySQL branch
            // runs and returns an empty list.
            var instances = _serverServiceClient.GetAllDatabaseServersInstance(serverRoleId, providerName) ?? new DatabaseServerCustomModel();
            if (instances.SqlEnabled)
            {
                // Option values are server-role ids, not server ids, in both branches.
                var model = instances.SqlInstances ?? new List<SqlInstanceModel>();
                var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
                {
                    Value = role.ServerRoleId.ToString(),
                    DisplayName = role.ServerName,
                }).ToList();
                return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var model = instances.MySqlInstances ?? new List<MySqlInstanceModel>();
                var comboBoxOptions = model.Select(role => new AyncComboboxDataOptionModel()
                {
                    Value = role.ServerRoleId.ToString(),
                    DisplayName = role.ServerName,
                }).ToList();
                return Json(comboBoxOptions, JsonRequestBehavior.AllowGet);
            }
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ServerDashboard(int serverId)
        {
            var model = _serverServiceClient.GetServerDetail(serverId);
            // the catalogue roles the server holds (a held role carries the server's names, the catalogue the role's)
            var held = _serverServiceClient.GetServerRoleTypes(serverId).Select(r => r.RoleId).ToList();
            ViewBag.Roles = _serverServiceClient.GetRolesNew().Roles.Where(r => held.Contains(r.RoleId)).ToList();

            return View(model);
        }

        public JsonResult GetRamUsageSummary(int serverId = 1)
        {
            // When no serverId is given, server 1 is queried.
            var model = _serverServiceClient.GetRamUsageSummary(serverId);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetProcessorUsageSummary(int serverId = 1)
        {
            // When no serverId is given, server 1 is queried here as well.
            var model = _serverServiceClient.GetProcessorUsageSummary(serverId);
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RestartServer(int serverId)
        {
            var status = _serverServiceClient.RestartServer(serverId);
            // On success the localized "Restarted" text is shown. On failure ErrorDesc is shown,
            // or ErrorCode when ErrorDesc is empty.
            return JsStatusMessage(status.IsSuccess, status.IsSuccess ? Localizer.T("server-manager", "Restarted") : string.IsNullOrEmpty(status.ErrorDesc) ? status.ErrorCode : status.ErrorDesc);
        }

        /// <summary>
        /// The servers holding the given role, from the back end's server list.
        /// </summary>
        private IList<ServerModel> GetServers(string serverRole, bool configuredOnly = false)
        {
            var servers = _serverServiceClient.GetAllServers(new ServersSearchModel { ServerRole = serverRole, ConfiguredOnly = configuredOnly });
            // A null reply or a null server list both become an empty list, so every combo
            // endpoint can enumerate the result without checking it.
            return servers?.Servers ?? new List<ServerModel>();
        }
    }
}
