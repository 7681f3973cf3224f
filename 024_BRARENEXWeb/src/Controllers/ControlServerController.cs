/*
 * Serves the control-server admin pages and their AJAX endpoints, mostly by forwarding requests to
 * four service clients and reshaping what they return. Grid actions fetch a page of rows, copy
 * each row into a display model, and carry the paging figures across unchanged. Detail actions
 * turn away negative ids, fill dropdowns, load or build a model and render a view. POST actions
 * pass bound fields to ControlServerServiceClient and wrap its result in JSON. The user lookups
 * branch on the IsWindowsAuthenticationEnabled app setting, building users from directory
 * principals in one case and from local accounts in the other.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ControlServer;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Models.UserRole;
using BRARENEX.Web.Models.Servers;
using System;
using NLog;
using BRARENEX.Web.Constants;
using System.Web;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.UI;
namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public partial class ControlServerController : BaseController
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so each controller instance keeps its
        /// own four clients.
        /// </summary>
        private readonly ControlServerServiceClient _controlServerServiceClient;
        private readonly ServersServiceClient _serversServiceClient;
        private readonly UsersServiceClient _usersServiceClient;
        private readonly UserRolesServiceClient _userRolesServiceClient;

        /// <summary>
        /// Each client is created with new rather than passed in, so the controller can only be
        /// built with these concrete clients.
        /// </summary>
        public ControlServerController()
        {
            _controlServerServiceClient = new ControlServerServiceClient();
            _serversServiceClient = new ServersServiceClient();
            _usersServiceClient = new UsersServiceClient();
            _userRolesServiceClient = new UserRolesServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            // The dropdown is filled before the view is returned so the list page can offer server
            // filtering on first render.
            PopulateServerDropdown();
            return View("Index");
        }

        public PartialViewResult ListControlServers(ControlServerSearchModel searchModel)
        {
            // The search model is passed whole and also split into its sort and paging fields,
            // which the service takes as separate arguments.
            JqGridResponse response = _controlServerServiceClient.ListServerLists(searchModel, searchModel.SortBy, searchModel.SortOrder, searchModel.CurrentPage, searchModel.PageSize);
            JqGridResponse finalResponse = new JqGridResponse();
            // The foreach casts every row to ControlServerSearchModel, so a row of any other type
            // throws InvalidCastException.
            foreach (ControlServerSearchModel item in response.rows)
            {
                ManageControlServersModel model = new ManageControlServersModel();
                model.Server = new ServerModel();
                model.Id = item.ControlServerId;
                model.Server.ServerId = item.ServerId;
                model.Server.SystemName = item.ServerName; ;
                model.Server.ServerIp = item.ServerIP;
                model.Active = item.Active;
                model.UserName = item.UserName;
                // Only null becomes "N/A"; an empty NETBIOS name is kept as an empty string.
                if (item.NETBIOSName != null)
                    model.NETBIOSName = item.NETBIOSName;
                else
                    model.NETBIOSName = "N/A";
                model.Description = item.Description;
                finalResponse.rows.Add(model);
            }

            // Paging figures come from the service response so the grid's pager matches the
            // original query even though the rows were rebuilt.
            finalResponse.page = response.page;
            finalResponse.total = response.total;
            finalResponse.records = response.records;

            return PartialView("_ListControlServers", finalResponse);
        }

        [HttpPost]
        public ActionResult DeleteControlServer(int controlServerId)
        {
            // The delete outcome is returned under the JSON key "response", not "result" as in the
            // update actions.
            return Json(new { response = _controlServerServiceClient.DeleteControlServer(controlServerId) });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddControlServer(int controlServerId = 0)
        {
            // Negative ids go to the Auth index; 0, the default, is passed to the service
            // unchanged.
            if (controlServerId < 0)
            {
                return RedirectToAction("Index", "Auth");
            }
            PopulateServerDropdown();
            PopulateGeneralOperationDropdown();
            PopulateBackupTypesDropdown();
            // The model must be loaded before the next two calls, because both the provisioning
            // dropdown and the IP lookup take its ServerId.
            ControlServerModel model = _controlServerServiceClient.GetControlServerModel(controlServerId);
            PopulateProvisioningServerDropdown(model.ServerId);
            model.ControlServerIP = _serversServiceClient.GetServerIPByServerId(model.ServerId);
            return View("AddControlServer", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ManageControlServer(int controlServerId, int provisioningServerId = 0, string provisioningServerName = "", string provisioningServerIP = "")
        {
            // Either id below zero redirects; a provisioningServerId of 0 is accepted.
            if ((controlServerId < 0) || (provisioningServerId < 0))
            {
                return RedirectToAction("Index", "Auth");
            }
            // No service call here: the model holds only the ids, name and IP taken from the query
            // string, as given.
            ControlServerUpdateModel model = new ControlServerUpdateModel();
            ControlServerModel controlServer = new ControlServerModel();
            controlServer.ControlServerId = controlServerId;
            ProvisioningServerModel provisioningServer = new ProvisioningServerModel();
            provisioningServer.ServerId = provisioningServerId;
            provisioningServer.ProvisioningServerDisplayName = provisioningServerName;
            provisioningServer.ProvisioningServerIP = provisioningServerIP;
            model.ControlServer = controlServer;
            model.ProvisioningServer = provisioningServer;
            PopulateServerDropdown();
            PopulateProvisioningServerDropdown();
            // The user dropdown is filled with 0 as its argument.
            PopulateControlServerUserDropdown(0);

            return View("ManageControlServer", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ManageGeneralOperations(int controlServerId)
        {
            if (controlServerId < 0)
            {
                return RedirectToAction("Index", "Auth");
            }
            ControlServerModel model = _controlServerServiceClient.GetControlServerModel(controlServerId);
            return View("ManageGeneralOperations", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddProvisioningServer(int controlServerId)
        {
            // Only the first entry of this list is checked below; any further entries are ignored.
            List<ControlServerModel> modelList = _controlServerServiceClient.CheckControlServer();

            // The populated form is shown only when the list is non-empty and its first entry has
            // the requested id. Otherwise View() picks the view named after the action,
            // AddProvisioningServer, but with no model and no dropdowns filled.
            if (modelList.Count != 0)
            {
                if (modelList[0].ControlServerId == controlServerId)
                {
                    ControlServerUpdateModel model = new ControlServerUpdateModel();
                    ControlServerModel controlserver = new ControlServerModel();
                    controlserver.ControlServerId = controlServerId;
                    model.ControlServer = controlserver;
                    model.ProvisioningServer = new ProvisioningServerModel();
                    PopulateServerDropdown();
                    PopulateProvisioningServerDropdown();
                    PopulateGeneralOperationDropdown();

                    return View("AddProvisioningServer", model);
                }
                else
                    return View();
            }
            else
                return View();
        }

        [HttpPost]
        public ActionResult SetControlServer(ControlServerUpdateModel controlServerModel)
        {
            // All four parts come from model binding, so any part the form did not post reaches
            // the service as the binder left it.
            ControlServerUpdateResult result = _controlServerServiceClient.SetControlServer(controlServerModel.ControlServer, controlServerModel.ProvisioningServer, controlServerModel.GeneralOperation, controlServerModel.BackupRepository);
            // new { result } serialises as an object with a single "result" property that holds
            // the update outcome.
            return Json(new { result });
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ChangePassword(int controlServerId)
        {
            // The GET overload loads the model for the form; the POST overload below takes the
            // edited credentials.
            if (controlServerId < 0)
            {
                return RedirectToAction("Index", "Auth");
            }
            ControlServerModel model = _controlServerServiceClient.GetControlServerModel(controlServerId);
            return View("ChangePassword", model);
        }

        [HttpPost]
        public ActionResult ChangePassword(ControlServerCredentialsUpdateModel model)
        {
            // The id, user name and new password are forwarded as posted, and the service's
            // outcome is returned as JSON.
            ControlServerUpdateResult result = _controlServerServiceClient.ChangeControlServerPassword(model.ControlServerId, model.UserName, model.Password);
            return Json(new { result });
        }

        public PartialViewResult ListServers()
        {
            // The server list reaches the partial through ViewBag.Servers, not as the view model.
            List<ServerModel> servers = _serversServiceClient.ListAllServers();
            ViewBag.Servers = servers;
            return PartialView("_ListServers");
        }

        public ActionResult ListUsersForControlServer()
        {
            List<UserModel> users = _usersServiceClient.ListAllUsers();
            // Roles for the User module are fetched once and then matched against each user by
            // domain.
            List<UserRolesByDomainModel> roles = _userRolesServiceClient.GetUserRolesByModule((int)Module.User, "");

            // The setting must equal "true" exactly; "True" or a missing key takes the local-user
            // branch.
            if (ConfigurationManager.AppSettings["IsWindowsAuthenticationEnabled"] == "true")
            {
                // Each directory principal becomes a UserModel with Id 0, keeping only the roles
                // whose Domain equals the principal's Enterprise.
                List<adUserPrincipal> domainUsers = new Common.Helpers.AD().GetActiveAdUsersList();
                List<UserModel> finalUsers = new List<UserModel>();
                foreach (adUserPrincipal dUser in domainUsers)
                {
                    UserModel tempUser = new UserModel();
                    tempUser.Id = 0;
                    tempUser.FirstName = dUser.GivenName;
                    tempUser.LastName = dUser.Surname;
                    tempUser.UserName = dUser.SamAccountName;
                    tempUser.Roles = roles.Where(item => item.Domain == dUser.Enterprise).Select(x => new UserRoleModel { RoleId = x.RoleId, DisplayName = x.Role }).ToList();
                    // Example: SID "S-1-5-21-1" in enterprise "EXAMPLE" gives
                    // "S-1-5-21-1|EXAMPLE", the same "name|domain" shape the local branch builds.
                    tempUser.ExternalIdentifier = string.Format("{0}|{1}", dUser.Sid.ToString(), dUser.Enterprise);
                    // A directory user with no matching role is dropped from the result.
                    if (tempUser.Roles != null && tempUser.Roles.Count() > 0)
                    {
                        finalUsers.Add(tempUser);
                    }
                }
                return Json(finalUsers);
            }
            else
            {
                // A local user without an identifier gets "username|" with an empty domain, e.g.
                // "jdoe|"; the user objects in the list are changed in place.
                users.Where(item => item.ExternalIdentifier == null).ToList().ForEach(item => item.ExternalIdentifier = string.Format("{0}|{1}", item.UserName, ""));
                // Each user's role list is replaced by only its roles with an empty Domain, so
                // roles that belong to a domain are removed.
                users.ForEach(item => item.Roles = item.Roles.Where(role => role.Domain == "").ToList());
                // Users left with no roles after the filter are excluded.
                return Json(users.Where(item => item.Roles.Count > 0));
            }
        }

        public ActionResult ProvisioningServersGrid(int provisioningServerId, int controlServerId, string flag)
        {
            // The model is built only from the parameters, with no service call; the partial works
            // from these ids and the flag.
            ProvisioningServerModel model = new ProvisioningServerModel();
            model.ServerId = provisioningServerId;
            model.ControlServerId = controlServerId;
            model.Flag = flag;
            return PartialView("_ProvisioningServersGrid", model);
        }

        public ActionResult ManageGeneralOperationPartial(int provisioningServerId, int controlServerId, string flag)
        {
            // Same construction as ProvisioningServersGrid, but it renders the general-operation
            // partial.
            ProvisioningServerModel model = new ProvisioningServerModel();
            model.ServerId = provisioningServerId;
            model.ControlServerId = controlServerId;
            model.Flag = flag;
            return PartialView("_ManageGeneralOperationPartial", model);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ManageControlServerIndex(int controlServerId)
        {
            // The id reaches the view through ViewBag, since no model is passed.
            ViewBag.ControlServerId = controlServerId;
            return View("ManageControlServerIndex");
        }

        public PartialViewResult ManageControlServersList(ControlServersConfiguredOperationSearchModel searchModel)
        {
            // Same page, convert and copy-paging pattern as ListControlServers, but over
            // configured provisioning servers.
            JqGridResponse response = _controlServerServiceClient.ListAllConfiguredProvisioningServers(searchModel, searchModel.SortBy, searchModel.SortOrder, searchModel.CurrentPage, searchModel.PageSize);
            JqGridResponse finalResponse = new JqGridResponse();
            foreach (ControlServersConfiguredOperationSearchModel item in response.rows)
            {
                SaveControlServersModel model = new SaveControlServersModel();
                model.ControlServerId = item.ControlServerId;
                model.HCServerIP = item.HCServerIP;
                model.HCServerId = item.HCServerId;
                model.HCServerName = item.HCServerName;
                model.BackupType = item.BackupType;
                model.ActiveStatus = item.ActiveStatus;
                model.ProvisioningServerId = item.ProvisioningServerId;
                model.ProvisioningServerIP = item.ProvisioningServerIP;
                model.ProvisioningServerName = item.ProvisioningServerName;
                // A null path, zero or negative RetentionDays, or a null LastRunTime leaves the
                // model's default, so RetentionDays 0 is never copied.
                if (item.BackupLocationPath != null)
                    model.BackupLocationPath = item.BackupLocationPath;
                if (item.RetentionDays > 0)
                    model.RetentionDays = item.RetentionDays;
                if (item.LastRunTime != null)
                    model.LastRunTime = item.LastRunTime;
                finalResponse.rows.Add(model);
            }
            finalResponse.page = response.page;
            finalResponse.total = response.total;
            finalResponse.records = response.records;
            return PartialView("_ManageControlServerList", finalResponse);
        }

        [HttpPost]
        public ActionResult SaveControlServerSettings(SaveControlServersModel controlServerModel)
        {
            // Only these six fields are saved; the provisioning and backup-location fields of the
            // model are not sent.
            ControlServerUpdateResult result = _controlServerServiceClient.SaveControlServersSettings(controlServerModel.ControlServerId, controlServerModel.HCServerIP, controlServerModel.HCServerName, controlServerModel.HCServerId, controlServerModel.BackupType, controlServerModel.ActiveStatus);
            return Json(new { result });
        }

        [HttpPost]
        public ActionResult UpdateProvisioningServerSettings(SaveControlServersModel controlServerModel)
        {
            // Ten fields are forwarded in the order the service method takes them, starting with
            // BackupRepositoryId.
            ControlServerUpdateResult result = _controlServerServiceClient.UpdateControlServerProvisioningServer(controlServerModel.BackupRepositoryId, controlServerModel.ControlServerId, controlServerModel.ProvisioningServerId, controlServerModel.BackupType, controlServerModel.ProvisioningServerIP, controlServerModel.ProvisioningServerName, controlServerModel.BackupLocationPath, controlServerModel.RetentionDays, controlServerModel.LastRunTime, controlServerModel.ActiveStatus);
            return Json(new { result });
        }

        public ActionResult UpdateGeneralOperationSettings(SaveControlServersModel controlServerModel)
        {
            // Unlike the two actions above, this one has no verb attribute, so any HTTP method can
            // reach it. It forwards the general-operation fields without provisioning-server
            // details.
            ControlServerUpdateResult result = _controlServerServiceClient.UpdateControlServerGeneralOperation(controlServerModel.BackupRepositoryId, controlServerModel.ControlServerId, controlServerModel.BackupType, controlServerModel.BackupLocationPath, controlServerModel.RetentionDays, controlServerModel.LastRunTime, controlServerModel.ActiveStatus);
            return Json(new { result });
        }

        public JsonResult GetProvisioningServers(int controlServerId, string flag)
        {
            List<ProvisioningServerModel> provisioningServers = _serversServiceClient.ListProvisioningServersByCSId(controlServerId, flag);
            // AllowGet lets a GET request receive this JSON array.
            return Json(provisioningServers, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteConfiguredControlServer(int controlServerId, int proviningServerId)
        {
            // The parameter name proviningServerId is the query key callers must send.
            return Json(new { response = _controlServerServiceClient.DeleteConfiguredControlServer(controlServerId, proviningServerId) });
        }

        public JsonResult GetAllUsers(string term)
        {
            // Despite its name, this list holds UserModel entries that match the autocomplete
            // term.
            List<UserModel> roles = _usersServiceClient.GetUserRolesAutoComplete(term);
            if (ConfigurationManager.AppSettings["IsWindowsAuthenticationEnabled"] == "true")
            {
                // Entries that have an ExternalIdentifier go to acitveUsers with that identifier
                // as id; entries without one go to pendingUsers with an empty id. Label and value
                // are both "First Last (username)", e.g. "Ann Lee (alee)".
                return Json(new { acitveUsers = roles.Where(item => item.ExternalIdentifier != null).Select(role => new { id = role.ExternalIdentifier, FirstName = role.FirstName, LastName = role.LastName, label = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName), value = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName) }), pendingUsers = roles.Where(item => item.ExternalIdentifier == null).Select(role => new { id = "", FirstName = role.FirstName, LastName = role.LastName, label = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName), value = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName) }) });
            }
            else
            {
                // Only users with at least one role are returned, with an id of "username|" that
                // matches the format from ListUsersForControlServer.
                return Json(roles.Where(item => item.Roles.Count > 0).Select(role => new { id = string.Format("{0}|{1}", role.UserName, ""), FirstName = role.FirstName, LastName = role.LastName, label = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName), value = string.Format("{0} {1} ({2})", role.FirstName, role.LastName, role.UserName) }));
            }
        }

        /// <summary>
        /// NoStore with a zero duration keeps each check from being cached, so every call reaches
        /// the action.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult VarifyUserName(string userName)
        {
            // The user name is echoed back as JSON without any lookup.
            return Json(userName, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }
    }
}
