/*
 * ASP.NET MVC controller for the virtual machine pages: listing, adding, editing and viewing
 * machines, snapshots, IP address assignment, power actions, import and transfer, RDP and
 * executable downloads, web settings, key-value pairs, and recovering an OS password from an
 * uploaded file. Each action calls one or more of eight service clients built in the constructor,
 * puts labels and results into ViewBag, and returns a view, a partial view, JSON, plain text or a
 * file. Whether the caller is an administrator is decided in one way throughout: the administrator
 * group id returned for the VirtualCenter panel is compared with the signed-in UserId. Most form
 * posts render the shared "_Result" view, which reads Success, ResultMessage and, where set,
 * ReturnUrl from ViewBag.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SnapShot;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Web.Resources.Views.Vm;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets ASP.NET run several requests from the same session at once
    /// without waiting on the session lock; any Session writes made during these actions are not
    /// saved.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class VmController : BaseController
    {
        /// <summary>
        /// Service clients, one per backend area. Each is created in the constructor and never
        /// reassigned, and every action calls them synchronously.
        /// </summary>
        private readonly VmServiceClient _vmServiceClient;
        private readonly ServersServiceClient _serversServiceClient;
        private readonly DisplaySettingsServiceClient _displaySettingsServiceClient;
        private readonly IpAddressServiceClient _ipAddressServiceClient;
        private readonly ClusterSettingsServiceClient _clusterSettingsServiceClient;
        /// <summary>
        /// Although the field is named for hypervisor hosts, it holds a ProvidersServiceClient;
        /// AddVm reads hypervisor servers from it, and several views read the active providers list
        /// from it.
        /// </summary>
        private readonly ProvidersServiceClient _hypervisorHostServiceClient;
        private readonly KeyValuesPairServiceClient _keyValuesPairClient;
        private readonly PanelConfigurationServiceClient _panelConfigServiceClient;



        /// <summary>
        /// MVC's default controller factory creates a new controller for each request, so each
        /// request gets its own set of clients.
        /// </summary>
        public VmController()
        {
            _vmServiceClient = new VmServiceClient();
            _serversServiceClient = new ServersServiceClient();
            _displaySettingsServiceClient = new DisplaySettingsServiceClient();
            _ipAddressServiceClient = new IpAddressServiceClient();
            _clusterSettingsServiceClient = new ClusterSettingsServiceClient();
            _hypervisorHostServiceClient = new ProvidersServiceClient();
            _keyValuesPairClient = new KeyValuesPairServiceClient();
            _panelConfigServiceClient = new PanelConfigurationServiceClient();
        }

        /// <summary>
        ///     Virtual machine dashboard
        /// </summary>
        /// <param name="virtualMachineId">virtualMachineId</param>
        /// <returns>View</returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VirtualMachineDashboard(int virtualMachineId, string providerName)
        {
            // A request carrying the Undefined sentinel id is sent back to the list with the
            // not-found message instead of getting a dashboard; providerName is accepted but not
            // read here.
            if (virtualMachineId == (int)VirtualMachines.Undefined)
            {
                Error(ErrorMessages.VmNotFound);
                return RedirectToAction("Index");
            }

            // The dashboard view is rendered without a model.
            return View();
        }

        public ActionResult GetThumbnail(int virtualMachineId)
        {
            // The service returns the image as a stream, which is sent back labelled as JPEG;
            // FileStreamResult disposes the stream after it has written the response.
            var bitMapImage = _vmServiceClient.VmThumbnail(virtualMachineId, Guid.Empty.ToString());
            return new FileStreamResult(bitMapImage, "image/jpeg");
        }

        /// <summary>
        ///     Virtual machine list view
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string userName = "")
        {
            // The list title is built from the plural label; when a user name is given, " of " and
            // that name are appended, e.g. "u1" gives the list title followed by " of u1".
            ViewBag.ViewName = string.IsNullOrEmpty(userName)
                ? string.Format(Wordings.ListTitle, VirtualMachine_Plural)
                : string.Format(Wordings.ListTitle, VirtualMachine_Plural) + " of " + userName;
            // The search model given to the view is preset to enabled machines and to the
            // requested user's name, so the first list shown is filtered by both.
            var searchModel = new VmSearchModel
            {
                VmAssociatedUserCompleteName = userName,
                EntityStatus = EntityStatus.Enabled
            };

            // If any of these service calls throws, ServerGroups is set to null and the page still
            // renders. IsAdmin and ServerGroupsPopup can then be left unset, depending on which
            // call failed.
            try
            {
                ViewBag.ServerGroups = _clusterSettingsServiceClient.GetAllServerGroupsByPermission(UserId, UserName);
                // The user counts as an administrator when the administrator group id returned for
                // the VirtualCenter panel equals the user's own id. For example, a returned 5 with
                // UserId 5 means admin.
                ViewBag.IsAdmin =
                    _panelConfigServiceClient.GetAdministratorGroupIdByUserId(UserName, (int)PanelId.VirtualCenter)
                        .Equals(UserId);
                // Administrators get the full permitted group list in the popup as well. Other
                // users get only the non-empty groups available to them.
                if (ViewBag.IsAdmin)
                {
                    ViewBag.ServerGroupsPopup = ViewBag.ServerGroups;
                }
                else
                {
                    ViewBag.ServerGroupsPopup = _clusterSettingsServiceClient.GetNonEmptyServerGroupsByUserId(UserId,
                        UserName);
                }
            }
            catch (Exception ex)
            {
                // The exception is dropped, and the view receives null groups together with the
                // search model.
                ViewBag.ServerGroups = null;
            }

            return View(searchModel);
        }

        /// <summary>
        ///     Get all virtual machines
        /// </summary>
        /// <param name="vmSearchModel"></param>
        /// <returns></returns>
        public PartialViewResult ListVms(VmSearchModel vmSearchModel)
        {
            // A customer (not the panel's administrator) is shown only its own machines.
            if (!_panelConfigServiceClient.GetAdministratorGroupIdByUserId(UserName, (int)PanelId.VirtualCenter).Equals(UserId))
            {
                // For non-administrators, whatever user id and name were posted are overwritten
                // with the signed-in user's. With a nonzero UserId, this forces the per-user
                // branch below, so a customer cannot request another account's list.
                vmSearchModel.RequestedUserId = UserId;
                vmSearchModel.RequestedUserName = UserName;
            }
            //get server settins from backend
            var isServerSettingsExist = _panelConfigServiceClient.IsServerSettingsExist(ServerIp);
            if (isServerSettingsExist)
            {
                var serverSettings = _panelConfigServiceClient.GetServerSettings(ServerIp);
                if (serverSettings != null)
                {
                    ViewBag.SubscriptionColor = serverSettings.SubscriptionColor;
                    ViewBag.ProvidersSetting = serverSettings.ProvidersSetting;
                    ViewBag.ResourceSettings = serverSettings.ResourceSettings;
                }
            }

            // The two counts are echoed back from the posted search model; nothing in this action
            // recalculates them.
            ViewBag.SubscribedTotal = vmSearchModel.TotalDisplayRecords;
            ViewBag.TotalRecords = vmSearchModel.TotalRecords;
            // When the search text contains the display-name term (checked without regard to
            // case), the view receives the text with that term replaced by "Title". string.Replace
            // here is case-sensitive, so only occurrences in the term's own casing change.
            if (vmSearchModel.SSearch != null && vmSearchModel.SSearch.ToLower().Contains(Wordings.DisplayNameSearchTerm.ToLower()))
            {
                ViewBag.SSearch = vmSearchModel.SSearch.Replace(Wordings.DisplayNameSearchTerm, "Title");
            }
            else
            {
                ViewBag.SSearch = vmSearchModel.SSearch;
            }

            //check for normal user
            if (vmSearchModel.RequestedUserId != 0)
            {
                // The per-user path fetches the user's full list and sorts it in memory by the
                // column and direction read from the data-table request. Any sort type other than
                // the two listed keeps the service's order, and this path applies no paging.
                var model = _vmServiceClient.VmsByUserId(vmSearchModel.RequestedUserId, vmSearchModel.RequestedUserName);

                switch (jQueryResultsSortType)
                {
                    case JqueryDataTableSortDirection.Ascending:
                        model = model.OrderByDynamic(jQueryResultsSortCol, jQueryResultsSortType).ToList();
                        break;
                    case JqueryDataTableSortDirection.Descending:
                        model = model.OrderByDynamic(jQueryResultsSortCol, jQueryResultsSortType).ToList();
                        break;
                }

                return PartialView(ViewPaths.VmListViewForUser, model);
            }
            else //admin user
            {
                // The administrator path passes the paging start and length, together with the
                // search model, to the service, and it shapes the page.
                var list = _vmServiceClient.GetAllVms(jQueryResultsStart, jQueryResultsLength, vmSearchModel);
                return PartialView(ViewPaths.VmListView, list);
            }
        }

        public PartialViewResult ListUserVms(int userId, string userName)
        {
            // The counters are zeroed because this partial list is shown without data-table paging
            // totals.
            ViewBag.SubscribedTotal = 0;
            ViewBag.TotalRecords = 0;

            var model = _vmServiceClient.VmsByUserId(userId, userName);
            if (model != null)
            {
                // Only enabled machines are kept. A null result from the service is passed to the
                // view unchanged.
                model = model.Where(vm => vm.EntityStatus == EntityStatus.Enabled).ToList();
            }

            return PartialView(ViewPaths.VmListViewForUser, model);
        }

        /// <summary>
        ///     Virtual machine add view
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        [ValidateRights("VirtualMachine-AddVirtualMachine", PermissionActions.Alert)]
        public ActionResult AddVm()
        {
            // This variable is assigned only when a default cluster is found below.
            int defaultServerQuotaId;
            ViewBag.isMigrationEnable = false;
            ViewBag.PageToolBarMenu = GetPageToolBar(Modules.VirtualMachine, PageNames.Menu);
            ViewBag.PageTitle = string.Format(Wordings.AddTitle, VirtualMachine_Singular);
            ViewBag.SettingsTabUrl = Url.Action("VmWebSetting");
            var model = new VmModel();

            #region update model with default setting values for add vm

            //Add default value in Versions combo
            var osTemplates = _vmServiceClient.VmAllOsTemplates(UserId, UserName);
            model.OsTemplateId = (from osteType in osTemplates
                                  where
                                      osteType.IsDefault &&
                                      string.Equals(osteType.BrokerType, ConfigurationParameters.Hyperv,
                                          StringComparison.InvariantCultureIgnoreCase)
                select osteType.OsTemplateId).FirstOrDefault();

            // The default provider is the first hypervisor server that has both the Permanent
            // status and the Windows Hyper-V type. When none exists, ServerId becomes 0 and the
            // cluster lookup below searches for ProviderId 0.
            var defaultProvider = (from p in _hypervisorHostServiceClient.AllHypervisorServers()
                                   where p.StatusId == (int)EntityStatus.Permanent
                                   where p.TypeId == (int)HCOSTypes.WindowsHyperV
                                   select p.ServerId).FirstOrDefault();
            model.ServerId = defaultProvider;
            //Assign default Cluster
            var defaultClusterSetting =
                (from clusterSetting in _clusterSettingsServiceClient.AllServerGroups()
                 where
                     clusterSetting.ProviderId == defaultProvider &&
                     clusterSetting.GroupMemberTypeId == (int)ClusterMemberType.Server &&
                     clusterSetting.IsDefault
                 select clusterSetting).FirstOrDefault();

            // Both the cluster and the quota are left unset unless a default server-type cluster
            // exists for that provider. The quota is then taken only when the server's default
            // quota is not the UnDefined sentinel.
            if (defaultClusterSetting != null)
            {
                model.VirtualizationHostGroupId = defaultClusterSetting.GroupId;
                defaultServerQuotaId = _serversServiceClient.GetDefaultServerQuota(defaultProvider);
                if (defaultServerQuotaId != (int)VmQuotas.UnDefined)
                {
                    model.VmQuotaSettingId = defaultServerQuotaId;
                }
            }

            //Assign default Processor
            model.NoOfProcessors =
                (from vmProc in _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.CpuId)
                 where vmProc.IsDefault
                 select vmProc.QuotaValue).FirstOrDefault();
            // Each quota default set in this region, processors and cores included, is the
            // QuotaValue of the first setting flagged IsDefault for that quota type. When no
            // setting is flagged, FirstOrDefault yields the default value of QuotaValue's type.
            // Each quota type costs one service call.
            model.NoOfCores =
                (from vmProc in
                     _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.NoOfCores)
                 where vmProc.IsDefault
                 select vmProc.QuotaValue).FirstOrDefault();

            //Assign Default RamSize (DefaultMemory)
            model.RamSize = _displaySettingsServiceClient.GetDefaultRamSize(UserId, UserName);

            //Assign Default Additional Rame
            model.AdditionalRam =
                (from vmRam in _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.AdRamId)
                 where vmRam.IsDefault
                 select vmRam.QuotaValue).FirstOrDefault();

            //Assign Default HDD size
            model.WindowTypeId = (int)HCOSTypes.WindowsHyperV;
            // Disk and additional-storage defaults come from dedicated calls rather than from the
            // quota-type lists used for the other values.
            model.CurrentDiskSizeOnDb = _displaySettingsServiceClient.GetDefaultHddSize(UserId, UserName);

            //Assign Default Additional HDD size
            model.AdditionalStorage = _displaySettingsServiceClient.GetVhdDefaultAdditionalHdd(UserId, UserName);

            //Assign default Internet Speed
            model.InternetSpeed =
                (from ispeed in
                     _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.InternetSpeed)
                 where ispeed.IsDefault
                 select ispeed.QuotaValue).FirstOrDefault();

            model.Port =
                (from vmPort in _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.Ports)
                 where vmPort.IsDefault
                 select vmPort.QuotaValue).FirstOrDefault();

            model.Iops =
                (from vmIops in
                     _displaySettingsServiceClient.GetSettingsByQuotaType(UserId, UserName, VmQuotas.IopsPerSecond)
                 where vmIops.IsDefault
                 select vmIops.QuotaValue).FirstOrDefault();
            // The maximum RAM comes from GetDefaultRam, a separate call from the GetDefaultRamSize
            // call that supplied RamSize above.
            model.MaximumRamSize = _displaySettingsServiceClient.GetDefaultRam(UserId, UserName);
            #endregion

            // The providers dropdown uses ProviderId as the value and DisplayName as the text,
            // with nothing preselected.
            ViewBag.ProvidersList = new SelectList(_hypervisorHostServiceClient.GetActiveProviders(), "ProviderId",
                "DisplayName");
            // The templates are filtered by the same broker-type test used to pick the default.
            // That way a nonzero default OsTemplateId is among the options and is preselected.
            ViewBag.OsTemplatesList = new SelectList(osTemplates.Where(t => string.Equals(t.BrokerType, ConfigurationParameters.Hyperv,
                StringComparison.InvariantCultureIgnoreCase)), "OsTemplateId", "DisplayName", model.OsTemplateId);

            return View(model);
        }

        /// <summary>
        ///     Creates a virtual machine through the virtual machine service
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Dialog)]
        [HttpPost]
        public ActionResult CreateVm(VmModel model)
        {
            // An invalid model never reaches the service. In that branch ViewBag.Success is not
            // set, and the view gets the fill-required-fields message.
            if (ModelState.IsValid)
            {
                var result = _vmServiceClient.AddVm(model);
                if (result.IsSuccess)
                {
                    ViewBag.Success = true;
                    ViewBag.PageTitle = string.Format(Wordings.AddTitle, VirtualMachine_Singular);
                    ViewBag.ReturnUrl = Url.Action("Index");
                    // The details link carries creationSummary=true, and ShowVmDetails passes that
                    // flag on to its view.
                    ViewBag.ReturnVmDetailsUrl = Url.Action("showvmdetails", new { virtualMachineId = result.Id, creationSummary = true });

                    // The new machine's display name is read back with a second call, GetVmDetail,
                    // using the id that AddVm returned.
                    ViewBag.ResultMessage = string.Format(Resources.Messages.Vm.AddedSuccess,
                        VirtualMachine_Singular,
                        _vmServiceClient.GetVmDetail(result.Id).DisplayName);
                }
                else
                {
                    ViewBag.Success = false;
                    ViewBag.PageTitle = string.Format(Wordings.AddTitle, VirtualMachine_Singular);
                    // On failure, the service's error text is appended to the not-added message
                    // after a space, and the error is also logged.
                    ViewBag.ResultMessage = string.Format(Resources.Messages.Vm.NotAdded, VirtualMachine_Singular) + " " + result.ErrorDesc;
                    Logger.Error(result.ErrorDesc);
                }
            }
            else
            {
                ViewBag.PageTitle = string.Format(Wordings.AddTitle, VirtualMachine_Singular);
                ViewBag.ResultMessage = Resources.Messages.FillRequiredFields;
                Warning(Resources.Messages.FillRequiredFields);
            }
            // Every branch, including the invalid-model branch, renders the shared result view.
            return View("_Result");
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult EditVm(int virtualMachineId)
        {
            ViewBag.PageTitle = string.Format(Wordings.EditTitle, VirtualMachine_Singular);
            // The machine detail is fetched twice, here for the server name and again below for
            // the model, so this page makes two identical calls.
            ViewBag.ServerName = _vmServiceClient.GetVmDetail(virtualMachineId).ServerName;
            ViewBag.SettingsTabUrl = Url.Action("VmWebSetting");

            var model = _vmServiceClient.GetVmDetail(virtualMachineId);
            //get actual values of resource quotas
            var resourceQuotaStatsModel = _vmServiceClient.GetVmAllocatedQuotasForIdleResources(model.VirtualMachineId);

            // ResourceStats is set only when the service returns at least one row. Otherwise the
            // entry stays unset, and the view must handle its absence.
            if (resourceQuotaStatsModel != null && resourceQuotaStatsModel.Any())
            {
                // Rows are limited to the machine's own quota setting and grouped by quota name,
                // so there is one entry per name. Total is the first TotalHdd value. DisplayStats
                // and OldData take HasQuotas and IsOverQuota from the first TotalHdd or UsedHdd
                // row. Any missing value falls back to its type's default.
                ViewBag.ResourceStats =
                    resourceQuotaStatsModel
                        .Where(vm => vm.ServerQuotaSettingId == model.VmQuotaSettingId)
                        .GroupBy(vm => vm.ServerQuotaName)
                        .Select(vm => new ResourceStatsModel
                        {
                            ResourceName = vm.Key,
                            Used =
                                vm.Where(i => i.QuotaType == VmQuotas.TotalHdd || i.QuotaType == VmQuotas.UsedHdd != i.HasQuotas)
                                    .Select(i => i.QuotaValue)
                                    .FirstOrDefault(),
                            Type = vm.Where(i => i.QuotaType == VmQuotas.TotalHdd || i.QuotaType == VmQuotas.UsedHdd && i.HasQuotas == false)
                                .Select(i => i.QuotaType)
                                .FirstOrDefault(),
                            Total =
                                vm.Where(i => i.QuotaType == VmQuotas.TotalHdd)
                                    .Select(i => i.QuotaValue)
                                    .FirstOrDefault(),
                            DisplayStats =
                                vm.Where(
                                    i => i.QuotaType == VmQuotas.TotalHdd || i.QuotaType == VmQuotas.UsedHdd)
                                    .Select(i => i.HasQuotas)
                                    .FirstOrDefault(),
                            OldData =
                                vm.Where(i => i.QuotaType == VmQuotas.TotalHdd || i.QuotaType == VmQuotas.UsedHdd)
                                    .Select(i => i.IsOverQuota)
                                    .FirstOrDefault()
                        }).ToList();
            }
            // The edit page reuses the providers dropdown built the same way as in AddVm.
            ViewBag.ProvidersList = new SelectList(_hypervisorHostServiceClient.GetActiveProviders(), "ProviderId", "DisplayName");
            return View(model);
        }

        [HttpGet]
        public ActionResult VmGeneralProperties(int virtualMachineId)
        {
            // As in EditVm, GetVmDetail is called twice for the same id, once for the server name
            // and once for the model.
            ViewBag.ServerName = _vmServiceClient.GetVmDetail(virtualMachineId).ServerName;
            var model = _vmServiceClient.GetVmDetail(virtualMachineId);

            return View(model);
        }

        [HttpGet]
        public ActionResult EditVlans(int virtualMachineId)
        {
            // The VLAN editor works from the full machine detail. Its post goes to SetVLanId,
            // which binds only the VLAN fields.
            var model = _vmServiceClient.GetVmDetail(virtualMachineId);

            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult ShowVmDetails(int virtualMachineId, bool creationSummary = false)
        {
            // CreationSummary is true only when the caller came from CreateVm's success link.
            ViewBag.ServerName = _vmServiceClient.GetVmDetail(virtualMachineId).ServerName;
            ViewBag.CreationSummary = creationSummary;
            var model = _vmServiceClient.GetVmDetail(virtualMachineId);

            // SettingsTabUrl points to VmWebSetting, which the detail, add and edit pages all load
            // as their settings tab.
            ViewBag.SettingsTabUrl = Url.Action("VmWebSetting");
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult UpdateVm(UpdateVmModel model)
        {
            // a field the model refuses (an empty name, also one the removal of "<" leaves empty) is told, not sent
            if (model.DisplayName?.Contains("<") == true)
            {
                // Replace removes every '<', so "web<01" becomes "web01". Revalidating checks the
                // shortened name against the model's rules and adds any new errors to ModelState
                // next to those already there from binding.
                model.DisplayName = model.DisplayName.Replace("<", "");
                TryValidateModel(model);
            }
            // This takes the first error message across all fields, in ModelState's order, or null
            // when no field has an error.
            var refused = ModelState.Values.SelectMany(s => s.Errors).Select(e => e.ErrorMessage).FirstOrDefault();
            // A refused update skips the service and is replaced by a StatusModel that carries
            // only the error text, with IsSuccess left at that type's initial value.
            var result = refused == null ? _vmServiceClient.UpdateVm(model) : new StatusModel { ErrorDesc = refused };
            if (result.IsSuccess)
            {
                ViewBag.Success = true;
                ViewBag.ResultMessage = Resources.Messages.Vm.ModifySuccess;
                ViewBag.ReturnUrl = Url.Action("Index");
            }
            else
            {
                ViewBag.Success = false;
                // The refusal reason is shown to the user only for a validation refusal. Service
                // errors are logged but not added to the message.
                ViewBag.ResultMessage = string.Format(Resources.Messages.Vm.NotModified,
                    VirtualMachine_Singular) + (refused == null ? "" : " " + refused);
                Logger.Error(result.ErrorDesc);
            }

            // This action renders the dialog result view rather than "_Result", because the edit
            // form posts from a dialog.
            return View(ViewPaths.DialogResult);
        }

        public ActionResult DeleteVm(int virtualmachineid)
        {
            // A null service result counts as failure, because the null-conditional access
            // followed by "== true" maps null to false.
            var deleted = _vmServiceClient.DeleteVm(virtualmachineid)?.IsSuccess == true;

            // The JSON is built without AllowGet, so MVC refuses to serve it to a GET request and
            // this action answers only non-GET calls.
            return Json(deleted ? ResultType.Success : ResultType.Failure);
        }



        public JsonResult GetAllOsTemplates(int userId, string userName, int serverId = 0)
        {
            // A caller who may not act for the requested user receives an empty list rather than
            // an error, so the client just sees no templates.
            if (!CanActForUser(userId, userName))
            {
                return Json(new List<object>(), JsonRequestBehavior.AllowGet);
            }
            // Templates are kept only when BrokerType is exactly "Hv" and, when serverId is
            // nonzero, only those on that server. ProviderName is looked up with a separate
            // service call for each template. The password is HTML-encoded before it is sent.
            var jsonString =
                Json(
                    _vmServiceClient.VmAllOsTemplates(userId, userName)
                        .Where(x => x.BrokerType == "Hv" && (serverId == 0 || x.ServerId == serverId))
                        .Select(role => new
                        {
                            VersionName = role.DisplayName + "-" + role.VersionName,
                            role.OsTemplateId,
                            role.OperatingSystemId,
                            UserName = role.AdminName,
                            Password = HttpUtility.HtmlEncode(role.OsAdminPassword),
                            role.ServerId,
                            ProviderId = role.ProviderId,
                            role.BrokerType,
                            ProviderName = _serversServiceClient.GetServerNameById(role.ServerId),
                        })
                        .ToList(), JsonRequestBehavior.AllowGet);
            return jsonString;
        }

        private bool CanActForUser(int userId, string userName)
        {
            // Callers may always act for themselves: the ids must be equal and the names equal
            // regardless of case, so 7/"Bob" matches a session of 7/"bob". For anyone else, the
            // result depends on the administrator check alone.
            if (userId == UserId && string.Equals(userName, UserName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return _panelConfigServiceClient.GetAdministratorGroupIdByUserId(UserName, (int)PanelId.VirtualCenter)
                .Equals(UserId);
        }

        public JsonResult GetAllKeyValuePairs(int userId, string userName)
        {
            if (!CanActForUser(userId, userName))
            {
                return Json(new List<object>(), JsonRequestBehavior.AllowGet);
            }
            // This is reached only after the same self-or-administrator check used for OS
            // templates.
            var keyValuePairsList = _keyValuesPairClient.GetKeyValuePairForRole(userId, userName);
            return Json(
                (from role in keyValuePairsList
                 select new
                 {
                     // The client reads each pair under the clone-customization field names, so
                     // KeyValuePairId is sent as CloneCustomizationId.
                     CloneCustomizationId = role.KeyValuePairId,
                     Name = role.KeyValuePairName,
                     OsTemplateId = role.OsTemplateId,
                     // A key pair carries no login of its own.
                     Password = string.Empty,
                     UserName = string.Empty
                 }).ToList(), JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult SnapShotWidget(int virtualMachineId)
        {
            // The widget receives every snapshot of the machine, and the id is passed along
            // separately so the widget's actions can target it.
            var model = _vmServiceClient.GetAllSnapShots(virtualMachineId);
            ViewBag.VirtualMachineId = virtualMachineId;
            return PartialView("_SnapShotWidget", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddSnapShot(int virtualMachineId)
        {
            ViewBag.PageTitle = Wordings.AddSnapShot;
            ViewBag.VirtualMachineId = virtualMachineId;
            // An Id of 0 together with the Save action type marks the form as a new snapshot
            // rather than an edit of an existing one.
            return View("AddSnapShot",
                new SnapShotDetailModel { ActionType = SnapShotActionType.Save.ToString(), Id = 0 });
        }

        public ActionResult TakeSnapShot(SnapShotDetailModel snapShot)
        {
            ViewBag.PageTitle = Wordings.AddSnapShot;
            // After the snapshot, the result view offers a link back to this machine's detail
            // page.
            var returnUrl = Url.Action("showvmdetails", new { virtualMachineId = snapShot.VirtualMachineId });
            ViewBag.ReturnUrl = returnUrl;
            var result = _vmServiceClient.TakeSnapShot(snapShot);

            if (result.IsSuccess)
            {
                ViewBag.Success = true;
                ViewBag.ResultMessage = Resources.Messages.SnapShot.TookSuccessfully;
            }
            else
            {
                ViewBag.Success = false;
                ViewBag.ResultMessage = result.ErrorDesc;
                Logger.Error(result.ErrorDesc);
            }
            return View("_Result");
        }

        public ActionResult TakeSnapShotQuickLink(SnapShotDetailModel snapShot)
        {
            ViewBag.PageTitle = Wordings.AddSnapShot;
            // ReturnUrl is set for the list page, but the response below is plain text and does
            // not render a view.
            var returnUrl = Url.Action("Index", "Vm");
            ViewBag.ReturnUrl = returnUrl;
            var result = _vmServiceClient.TakeSnapShot(snapShot);

            if (result.IsSuccess)
            {
                ViewBag.ResultMessage = Resources.Messages.SnapShot.TookSuccessfully;
            }
            else
            {
                ViewBag.ResultMessage = result.ErrorDesc;
                Logger.Error(result.ErrorDesc);
            }
            // The caller receives only the message text: the success text on success, or the
            // service's ErrorDesc on failure.
            return Content(ViewBag.ResultMessage);
        }

        public ActionResult ApplySnapShot(int snapShotId, int virtualMachineId)
        {
            ViewBag.PageTitle = Wordings.AddSnapShot;
            // The snapshot and machine ids are wrapped in a model because the service takes a
            // single SnapShotDetailModel.
            var result = _vmServiceClient.ApplySnapShot(new SnapShotDetailModel { SnapShotId = snapShotId, VirtualMachineId = virtualMachineId });

            var returnUrl = Url.Action("showvmdetails", new { virtualMachineId });
            ViewBag.ReturnUrl = returnUrl;

            if (result.IsSuccess)
            {
                ViewBag.Success = true;
                ViewBag.ResultMessage = Resources.Messages.SnapShot.AppledSuccessfully;
            }
            else
            {
                ViewBag.Success = false;
                ViewBag.ResultMessage = Resources.Messages.SnapShot.AppledFailed;
                // The user sees a generic failure message, and the service's own error text goes
                // only to the log.
                Logger.Error(result.ErrorDesc);
            }
            return View("_Result");
        }

        public ActionResult DeleteSnapShot(int virtualMachineId, int snapShotId)
        {
            var result = _vmServiceClient.DeleteSnapShot(new SnapShotDetailModel { SnapShotId = snapShotId, VirtualMachineId = virtualMachineId });
            ViewBag.PageTitle = Wordings.DeleteSnapShot;
            // The empty ReturnUrl leaves the result view with no link to follow.
            ViewBag.ReturnUrl = string.Empty;

            if (result.IsSuccess)
            {
                ViewBag.Success = true;
                ViewBag.ResultMessage = Resources.Messages.SnapShot.DeletedSuccessfully;
            }
            else
            {
                ViewBag.Success = false;
                ViewBag.ResultMessage = Resources.Messages.SnapShot.DeletedFailed;
                Logger.Error(result.ErrorDesc);
            }
            return View("_Result");
        }

        public PartialViewResult GetAllPublicIpAddresses(int virtualMachineId)
        {
            // The public lookup is scoped by both the machine and the signed-in user name, while
            // the private lookup below takes only the machine id.
            var result = _ipAddressServiceClient.GetPublicIpAddresses(virtualMachineId, UserName);
            return PartialView("AssignVmPublicIP", result);
        }

        public PartialViewResult GetAllPrivateIPAddresses(int virtualMachineId)
        {
            var result = _ipAddressServiceClient.GetPrivateIpAddresses(virtualMachineId);
            return PartialView("AssignVmIPPrivateAddress", result);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ImportVirtualMachines()
        {
            // The view receives the service's list of machines that are waiting to be imported.
            ViewBag.List = _vmServiceClient.GetListOfVirtualMachinesNeedToImport();
            return View();
        }

        public ActionResult DeleteVmAssignedIpAddress(int virtualmachineid, int ipAddressId)
        {
            var result = _vmServiceClient.DeleteVmAssignedIpAddress(virtualmachineid, ipAddressId);
            // The service's ErrorDesc is shown whatever the outcome, and ViewBag.Success is not
            // set here.
            ViewBag.ResultMessage = result.ErrorDesc;
            return View("_Result");
        }

        [HttpPost]
        public ActionResult AssignVmIpAddressesPublic(AssignVmIpAddressesModel assignVmModel)
        {
            // A null or empty selection makes no service call and sets no Success flag; only the
            // no-selection message is shown.
            if (assignVmModel.IpAddressList != null && assignVmModel.IpAddressList.Any())
            {
                var result = _ipAddressServiceClient.SetVmPubicIpAddress(assignVmModel.VirtualMachineId,
                    assignVmModel.IpAddressList.ToArray(), UserName);

                ViewBag.Success = result.IsSuccess;
                ViewBag.ResultMessage = result.IsSuccess
                    ? Resources.Messages.Vm.IpPublicAssignSuccessServer
                    : result.ErrorDesc;
            }
            else
            {
                ViewBag.ResultMessage = Resources.Messages.Vm.NoVmIpAddressSelected;
            }
            return View("_Result");
        }

        [HttpPost]
        public ActionResult AssignVmIpAddressesPrivate(AssignVmIpAddressesModel assignVmModel)
        {
            if (assignVmModel.IpAddressList != null && assignVmModel.IpAddressList.Any())
            {
                // This follows the same flow as the public assignment, calling the private-address
                // method of the same client.
                var result = _ipAddressServiceClient.AssignPrivateIpAddress(assignVmModel.VirtualMachineId,
                    assignVmModel.IpAddressList.ToArray(), UserName);
                ViewBag.Success = result.IsSuccess;
                ViewBag.ResultMessage = result.IsSuccess
                    ? Resources.Messages.Vm.IpPublicAssignSuccessServer
                    : result.ErrorDesc;
            }
            else
            {
                ViewBag.ResultMessage = Resources.Messages.Vm.NoVmIpAddressSelected;
            }
            return View("_Result");
        }

        /// <summary>
        /// Only the five listed properties are bound from the post. Every other VmModel property
        /// keeps the value it has after construction.
        /// </summary>
        [HttpPost]
        public ActionResult ChangePassword([Bind(Include = "VirtualMachineId,OsAdminName,OsAdminPassword,ConfirmPassword,OnlyUpdateDatabase")] VmModel model)
        {
            // When validation fails, the password change is never sent to the service.
            if (ModelState.IsValid)
            {
                var result = _vmServiceClient.ChangePassword(model);
                if (result.IsSuccess)
                {
                    ViewBag.Success = true;
                    ViewBag.ResultMessage = Resources.Messages.Vm.ModifySuccess;
                }
                else
                {
                    ViewBag.Success = false;
                    ViewBag.ResultMessage = string.Format(Resources.Messages.Vm.NotModified,
                        VirtualMachine_Singular);
                    // The user sees the generic not-modified message, and the service's error text
                    // is only logged.
                    Logger.Error(result.ErrorDesc);
                }
            }
            else
            {
                ViewBag.Success = false;
                ViewBag.ResultMessage = Resources.Messages.FillRequiredFields;
            }

            return View("_Result");
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult SetVLanId([Bind(Include = "VirtualMachineId,PublicVLanId,PrivateVLanId")] VmModel model)
        {
            // the fields bound (the model's other required fields are not posted here)
            if (new[] { "VirtualMachineId", "PublicVLanId", "PrivateVLanId" }.All(ModelState.IsValidField))
            {
                // Only the machine id and the two VLAN ids are copied into the update request.
                var result = _vmServiceClient.UpdateVLan(new UpdateVLanModel { VirtualMachineId = model.VirtualMachineId, PublicVLanId = model.PublicVLanId, PrivateVLanId = model.PrivateVLanId });
                if (result.IsSuccess)
                {
                    ViewBag.Success = true;
                    ViewBag.ResultMessage = Resources.Messages.Vm.ModifySuccess;
                }
                else
                {
                    ViewBag.Success = false;
                    ViewBag.ResultMessage = string.Format(Resources.Messages.Vm.NotModified,
                        VirtualMachine_Singular);
                    Logger.Error(result.ErrorDesc);
                }
            }
            else
            {
                ViewBag.Success = false;
                ViewBag.ResultMessage = Resources.Messages.FillRequiredFields;
            }

            return View("_Result");
        }

        public JsonResult GetVmStatus(int virtualMachineId)
        {
            // The status is wrapped as {state: ...}, while GetVmCurrentState further down returns
            // the bare value.
            var virtualMachineState = _vmServiceClient.GetVirtualMachineCurrentState(virtualMachineId).VirtualMachineStatus;
            return Json(new { state = virtualMachineState }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Used is the first UsedHdd value in the group and Total the first TotalHdd value. Either
        /// falls back to its type's default when the group has no such row.
        /// </summary>
        private ResourceStatsModel BuildResourceStats(IGrouping<string, QuotaResourceModel> resource)
        {
            var used = resource.Where(i => i.QuotaType == VmQuotas.UsedHdd).Select(i => i.QuotaValue).FirstOrDefault();
            var total =
                (resource.Where(i => i.QuotaType == VmQuotas.TotalHdd).Select(i => i.QuotaValue).FirstOrDefault());

            var resourceStatsModel = new ResourceStatsModel
            {
                ResourceName = resource.Key,
                Used = used,
                Total = total,
            };
            return resourceStatsModel;
        }

        #region vm actions
        /// <summary>
        /// Each power action returns Success only when the service result is non-null and IsSuccess
        /// is true. AllowGet lets these be called with GET requests.
        /// </summary>
        public ActionResult StartVm(int virtualmachineid)
        {
            return Json(_vmServiceClient.StartVm(virtualmachineid)?.IsSuccess == true
                ? ResultType.Success
                : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }

        public ActionResult PauseVm(int virtualmachineid)
        {
            return Json(_vmServiceClient.PauseVm(virtualmachineid)?.IsSuccess == true
                ? ResultType.Success
                : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RebootVm(int virtualmachineid)
        {
            return Json(_vmServiceClient.RebootVm(virtualmachineid)?.IsSuccess == true
                ? ResultType.Success
                : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }

        public ActionResult ShutdownVm(int virtualmachineid)
        {
            return Json(_vmServiceClient.ShutdownVm(virtualmachineid)?.IsSuccess == true
                ? ResultType.Success
                : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }
        #endregion

        public JsonResult ListSystemVMs(int serverId)
        {
            try
            {
                // On an exception the error is logged and the action returns null, which MVC turns
                // into an empty response.
                return Json(_vmServiceClient.GetSystemVirtualMachines(serverId), JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.Error("Error ", ex);
            }

            return null;
        }

        /// <summary>
        /// The service's settings for the given system machine on the given server are returned
        /// unchanged as JSON.
        /// </summary>
        public JsonResult GetSystemVMSettings(int serverId, string vmGuid)
        {
            return Json(_vmServiceClient.GetSystemVirtualMachineSettings(serverId, vmGuid), JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult ListPublicIpAddresses(int serverRoleId, string ipType = "public")
        {
            // ipType defaults to "public" when the caller omits it.
            var list = _ipAddressServiceClient.GetIpAddressByServerRole(serverRoleId, ipType);
            return PartialView(ViewPaths.ListPublicGarvaren, list);
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ImportVirtualMachines(ImportVmModel model)
        {
            // a field the model refuses (an empty name or password, a confirmation that differs) is told, not imported
            var refused = ModelState.Values.SelectMany(s => s.Errors).Select(e => e.ErrorMessage).FirstOrDefault();
            var imported = refused == null ? _vmServiceClient.ImportVm(model) : new VmModel { ErrorDesc = refused };
            // isImported is null only when the service returned null. In that case ViewBag.Result
            // stays unset, Success is false, and the message ends with an empty error.
            var isImported = imported?.IsSuccess;

            if (isImported.HasValue)
            {
                // The result is stored as the string form of the bool, either "True" or "False".
                ViewBag.Result = isImported.Value.ToString();
            }
            ViewBag.Success = isImported == true;
            ViewBag.ResultMessage = isImported == true ? Resources.Messages.Vm.Imported : Resources.Messages.Vm.NotImported + " " + imported?.ErrorDesc;
            ViewBag.ReturnUrl = Url.Action("ImportVirtualMachines");

            return View("_Result");
        }

        public JsonResult GetAllVms(string term)
        {
            // The term is passed straight to the service, and the matches are returned as JSON for
            // GET requests.
            var vms = _vmServiceClient.GetAllVms(term);
            return Json(vms, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A zero duration with NoStore keeps the name check from being cached, so each keystroke
        /// check reaches the service.
        /// </summary>
        [OutputCache(VaryByParam = "None", Duration = 0, NoStore = true)]
        public JsonResult VarifyVmName(string displayName)
        {
            // Here true means that the name is already taken.
            var isExisted = _vmServiceClient.VarifyVmName(displayName);

            return Json(new
            {
                message = isExisted ? Resources.Messages.Vm.NameAlreadyExist : Resources.Messages.Vm.NameAvailable,
                nameCheck = isExisted
            }, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult TransferVm()
        {
            // The GET form shows the success text in advance, and the POST below shows the same
            // text when a transfer succeeds.
            ViewBag.PageTitle = "Transfer " + VirtualMachine_Singular;
            ViewBag.SuccessMessage = Resources.Messages.Vm.VmTransferedSuccessfully;
            return View();
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult TransferVm(TransferVmModel model)
        {
            // the signed-in user, else the user of that name under them (0 when there is none)
            model.OwnerId = model.AddForMe ? UserId : new UsersServiceClient().GetUserIdByName(model.UserName, UserId);
            // When no user of that name is found, OwnerId is 0 and the service is not called; the
            // result page instead names the user that was not found.
            var isTransfered = model.OwnerId == 0
                ? new VmModel { ErrorDesc = "There is no user " + model.UserName + "." }
                : _vmServiceClient.TransferVm(model);
            ViewBag.Success = isTransfered.IsSuccess;
            ViewBag.PageTitle = "Transfer " + VirtualMachine_Singular;
            ViewBag.ResultMessage = isTransfered.IsSuccess ? Resources.Messages.Vm.VmTransferedSuccessfully : isTransfered.ErrorDesc;
            ViewBag.ReturnUrl = Url.Action("Index");
            return View("_Result");
        }

        public JsonResult GetVmSettings(int virtualMachineId)
        {
            return Json(_vmServiceClient.GetVmSettings(virtualMachineId), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetVmCurrentState(int virtualMachineId)
        {
            // Unlike GetVmStatus, this returns the bare status value rather than an object that
            // wraps it.
            return Json(
                _vmServiceClient.GetVirtualMachineCurrentState(virtualMachineId).VirtualMachineStatus,
                JsonRequestBehavior.AllowGet);
        }

        public ActionResult Rdp(int vmid = 0)
        {
            // The detail is read before the RDP request, and only its display name is used, to
            // build the download file name.
            var modelVm = _vmServiceClient.GetVmDetail(vmid);
            RdpModel model = null;
            try
            {
                // Any exception is logged, and the model stays null, which sends the user to the
                // list instead.
                model = _vmServiceClient.LaunchRdpFileByVmId(vmid, UserName);
            }
            catch (Exception ex)
            {
                Logger.Error("Error" + ex);
            }

            if (model != null)
            {
                const string mimeType = MimeTypes.RdpFile;
                // The bytes are copied into a new array before they are written to the response.
                var data = new byte[model.Data.Length];
                Array.Copy(model.Data, data, model.Data.Length);
                // The file name drops spaces and turns double quotes into single quotes, so a
                // machine named Web Server 1 downloads as "WebServer1.rdp".
                HttpContext.Response.AddHeader(HttpRequestHeaders.ContentDisposition,
                    ContentDispositions.Attachment + ";filename=\"" + modelVm.DisplayName.Replace(" ", "").Replace("\"", "'") + ".rdp\"");
                return new FileContentResult(data, mimeType);
            }

            // This redirect is reached only when no RDP data came back.
            return RedirectToAction("Index");
        }

        /// <summary>
        ///     Populates settings for VM Web Settings Tab
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VmWebSetting()
        {
            var panelId = (int)PanelId.VirtualCenter;
            var moduleId = (int)Modules.VmWebSettings;

            // Every WeeklyReports value becomes one option, with the text of its
            // DescriptionAttribute as the label and its integer value as a string for the key.
            ViewBag.WeeklyReports =
                Enum.GetValues(typeof(WeeklyReports))
                    .Cast<WeeklyReports>()
                    .Select(v => new AyncComboboxDataOptionModel
                    {
                        DisplayName = v.GetAttribute<DescriptionAttribute>().Description,
                        PrimaryKey = ((int)v).ToString()
                    }).ToList();

            // The settings are loaded for the VirtualCenter panel and the web-settings module, for
            // the signed-in user.
            var configurations = _panelConfigServiceClient.GetAllPanelConfigurationsByModuleId(panelId, moduleId,
                UserId, UserName);
            var panelConfigurationModel = new PanelConfigurationModel
            {
                PanelId = panelId,
                ModuleId = moduleId,
                ConfigurationDetailsModels = configurations
            };

            // This collects the names of enabled items whose lower-cased name equals one of two
            // constants; the view is given those names to hide.
            var configsToHide =
            (from configurations1 in configurations
                where panelConfigurationModel.ConfigurationDetailsModels != null
                where
                    configurations1.ItemName.ToLower().Equals(ConfigurationItems.UpgradeVmToPhysicalServer) ||
                    configurations1.ItemName.ToLower().Equals(ConfigurationItems.CreateVmOnPhysicalServerWorkFlow)
                where configurations1.IsEnable
                select configurations1.ItemName).ToList();

            ViewBag.ConfigsToHide = configsToHide;
            return View(panelConfigurationModel);
        }

        [HttpPost]
        public ActionResult SaveSettings(Dictionary<string, string> itemValues)
        {
            // Each form key is bound as an item name with its value, and the whole dictionary is
            // saved under the VirtualCenter panel in one call.
            var result =
                _panelConfigServiceClient.SavePanelConfigurationSettings((int)PanelId.VirtualCenter, itemValues);
            return Json(result.IsSuccess ? ResultType.Success : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CreateKeyValuePair(string pairName, int osTemplateId)
        {
            // A null result and a failed result both produce Failure.
            var result = _keyValuesPairClient.ApplyCloneCustomization(pairName, osTemplateId, UserId, UserName);
            return
                Json(result != null && result.IsSuccess ? ResultType.Success : ResultType.Failure, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DownloadFile(string pairName)
        {
            // The service returns the executable by pair name, and it is sent as an attachment.
            var file = _keyValuesPairClient.DownloadCloneCustomization(pairName);
            const string mimeType = MimeTypes.ExeFile;
            var data = new byte[file.Data.Length];
            Array.Copy(file.Data, data, file.Data.Length);
            // The file name is built from the pair name using the same space and quote cleaning as
            // the RDP download, with ".exe" appended.
            HttpContext.Response.AddHeader(HttpRequestHeaders.ContentDisposition,
                ContentDispositions.Attachment + ";filename=\"" + pairName.Replace(" ", "").Replace("\"", "'") + ".exe\"");

            return new FileContentResult(data, mimeType);
        }
        [LayoutInjecter(Layouts.Browse)]
        [HttpGet]
        public ActionResult PemFileUpload(int machineId)
        {
            // The machine id is passed to the upload view so that its post to FetchPassword names
            // the machine.
            ViewBag.VmId = machineId;
            ViewBag.RegenerateCertificate = string.Format(Wordings.RegenerateCertificateText, VirtualMachine_Singular);
            return View();
        }
        public ActionResult FetchPassword(int machineId, IEnumerable<HttpPostedFileBase> files)
        {
            var output = new List<dynamic>();
            // With no files the output list stays empty, and the response is JSON null.
            if (files != null)
            {
                // Only the first uploaded file is read; any others are ignored.
                var file = files.First();

                using (var stream = new MemoryStream())
                {
                    file.InputStream.CopyTo(stream);
                    byte[] fileBytes = stream.ToArray();

                    // The text is decoded as UTF-8 and split on either CRLF or LF, so files with
                    // Windows or Unix line endings give the same lines.
                    string[] lines =
                        System.Text.Encoding.UTF8.GetString(fileBytes).Split(new string[] { "\r\n", "\n" },
                            StringSplitOptions.None);

                    var data = lines.Take(lines.Length - 3).ToArray();
                    string encryptedData = string.Empty;
                    for (int i = 1; i < data.Length; i++)
                    {
                        encryptedData = encryptedData + data[i];
                    }

                    // The joined text is sent for decryption together with the machine id and the
                    // signed-in user name.
                    var passwordData = _vmServiceClient.DecryptVmPassword(machineId, encryptedData, UserName);
                    if (passwordData != null && passwordData.IsSuccess)
                    {
                        ViewBag.Success = true;
                        ViewBag.ResultMessage = passwordData.Password;
                        // Both branches report the upload status as succeeded. The client tells
                        // the two apart by statusMessage, which is "True", "False", or empty when
                        // the service returned null.
                        output.Add(new
                        {
                            status = AsyncFileUploadStatus.uploadsucceed.ToString(),
                            message = ViewBag.ResultMessage.ToString(),
                            statusMessage = passwordData.IsSuccess.ToString()
                        });
                    }
                    else
                    {
                        ViewBag.Success = false;
                        ViewBag.ResultMessage = passwordData != null ? passwordData.ErrorDesc.ToString() : "";
                        output.Add(new
                        {
                            status = AsyncFileUploadStatus.uploadsucceed.ToString(),
                            message = ViewBag.ResultMessage.ToString(),
                            statusMessage = passwordData != null ? passwordData.IsSuccess.ToString() : ""
                        });
                    }
                }
            }
            // Only the first entry, or null, is returned. Since AllowGet is not given, this action
            // answers only non-GET requests such as the upload post.
            return Json(output.FirstOrDefault());
        }
    }
}
