/*
 * Serves the pages and JSON endpoints for Amazon-hosted cloud virtual machines: listing, creating,
 * editing, transferring, starting, rebooting, shutting down and deleting machines, managing
 * snapshots and key pairs, and getting an administrator password back from an uploaded PEM file.
 * Most actions call a service client and pass the result to a view, a redirect or a JSON payload.
 * The client is either one of the fields built in the constructor or a fresh
 * ProvisionCloudVirtualMachineServiceClient. AddVm, CreateVm and TransferVm read the in-progress
 * provisioning model from that client. CreateVm leaves the posted model in TempData, and
 * ShowVmDetails reads it once to show the creation summary.
 */
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.DisplayObjects;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Infrastructure.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With read-only session state, requests can read the session but cannot write it, so
    /// concurrent requests from one session are not serialized by the session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AmazonVmController : BaseController
    {
        #region fields
        /// <summary>
        /// These clients are created once per controller instance and shared by every action on it.
        /// Several actions still build their own ProvisionCloudVirtualMachineServiceClient for each
        /// call.
        /// </summary>
        private readonly AmazonVmServiceClient _amazonVmServiceClient;
        private readonly ProvidersServiceClient _providersServiceClient;
        private readonly KeyValuesPairServiceClient _keyValuePairSericeClient;
        private readonly AmazonServiceClient _amazonServiceClient;
        #endregion

        #region constructors
        /// <summary>
        /// The constructor has no parameters, so the default MVC controller factory can create the
        /// controller. All four clients are built eagerly, even for actions that use none of them.
        /// </summary>
        public AmazonVmController()
        {
            _providersServiceClient = new ProvidersServiceClient();
            _amazonVmServiceClient = new AmazonVmServiceClient();
            _keyValuePairSericeClient = new KeyValuesPairServiceClient();
            _amazonServiceClient = new AmazonServiceClient();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only passes the id and the provider name through ViewBag; nothing is looked up or
        /// checked here. EditVm redirects here with the literal provider name "AmazonAws" when it
        /// cannot find the machine.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VirtualMachineDashboard(int virtualMachineId, string providerName)
        {
            ViewBag.ProviderName = providerName;
            ViewBag.VirtualMachineId = virtualMachineId;
            return View();
        }


        #region Public Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            #region Breadcrumb
            // {0} in the anchor format is replaced with the Index URL of the Vm controller, not of
            // this controller.
            const string link = "<a href='{0}'/>";
            string completeLink = string.Format(link, Url.Action("Index", "Vm"));
            ViewBag.TitleHtmlBreadCrumbs = BreadCrumbs.Create(Resources.Views.Vm.VmList.VmListBreadCrumb, string.Empty, Resources.Views.Vm.VmList.VmListTitle, Resources.Views.Vm.VmList.VmListSecondTitle, completeLink);
            #endregion
            // A user without an Amazon VM provider gets the NoProvidersFound view instead of the
            // list.
            if (StateSessionHandler.UserModel.HasAmazonVmProvider())
            {
                ListOsTemplateItems();
                // The provider id comes from the session's active state, not from the request.
                var providerId = SessionActiveState.ActiveState.SelectedProvider.Id;
                // The search opens in grid display with PageIndex 2 and PageSize 20, the same
                // paging values the other searches in this controller use.
                var model = new CloudVirtualMachineSearchModel { HasProviders = true, DisplayByProvider = true, PageIndex = 2, PageSize = 20, ProviderId = providerId, DisplayListType = GridListType.Grid };
                return View(model);
            }
            return View("NoProvidersFound");
        }

        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("VirtualMachine-AddVirtualMachine", PermissionActions.Alert)]
        [HttpGet]
        public ActionResult AddVm()
        {
            // When the client returns no provisioning model, there is nothing to prefill, and the
            // user is sent back to Index.
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var cloudMachineModel = client.GetCloudVirtualMachineModel();
            if (cloudMachineModel == null)
                return RedirectToAction("Index");

            // The form is prefilled from the provisioning model. DisplayName is the provider name
            // followed by the local time as MMddHHmmss; for example, a provider named "Aws" on 5
            // March at 14:07:09 gives "Aws0305140709".
            var model = new CloudAddVmModel
             {
                 Datecenter = cloudMachineModel.Datacenter,
                 Provider = cloudMachineModel.Provider,
                 OsTemplate = cloudMachineModel.OsTemplate,
                 DisplayName = string.Concat(cloudMachineModel.Provider.Name, DateTime.Now.ToString("MMddHHmmss")),
                 Region = cloudMachineModel.Region,
             
                 IsScale = cloudMachineModel.IsScale,
                 VirtualMachineTemplate = cloudMachineModel.VirtualMachineTemplate,
                 KeyValuePairModel = cloudMachineModel.KeyValuePairModel,
                 VirtualMachineQuantityId = cloudMachineModel.VirtualMachineQuantityId,
                 OsVersion = cloudMachineModel.OsVersion,
                 HourCount= client.GetTotalHours()
             };
            // Dropdown data for the view is loaded here. This happens after the model is built, so
            // a missing provisioning model redirects before any of it is loaded.
            ListOsTemplateItems();
            CloudVirtualMachineImages();

            // The provider check comes last. When the IntegerConstants.AmazonAWS provider is
            // absent, InvokeHttp404 answers instead of the form.
            var providerExists = client.IsProviderExist(IntegerConstants.AmazonAWS);
            if (!providerExists)
                return InvokeHttp404(providerExists);
            return View(model);
        }

        [LayoutInjecter(Layouts.Dialog)]
        [HttpPost]
        public ActionResult CreateVm(CloudAddVmModel model)
        {
            // The OS template list is filled before validation, so a _CreateVm view re-rendered
            // after any failure still has its dropdown data.
            ListOsTemplateItems();
            if (ModelState.IsValid)
            {
                var client = new ProvisionCloudVirtualMachineServiceClient();
                // The provisioning model is fetched again here only to confirm that it still
                // exists. A null result re-renders the dialog without creating anything.
                var cloudMachineModel = client.GetCloudVirtualMachineModel();
                if (cloudMachineModel == null)
                    return View("_CreateVm", model);
                // The category comes from the session user, never from the posted form.
                model.CategoryId = StateSessionHandler.UserModel.CategoryId;
                var response = client.AddAmazonCloudVm(model);
                // There are three outcomes. A failure with a description adds a model error. A
                // success runs the follow-up steps. A null response, or a failure with no
                // description, falls through and re-renders the dialog with no added error.
                if (response != null && !response.IsSuccess && !string.IsNullOrEmpty(response.ErrorDesc))
                    // a code the back end refuses with (amazon-vm-cloud-access-invalid) shows its caption of the page's resource set
                    ModelState.AddModelError(string.Empty, Localizer.T("amazon-vm", response.ErrorDesc) is var caption && !caption.StartsWith("amazon-vm:") ? caption : response.ErrorDesc);
                else if (response != null && response.IsSuccess)
                {
                    // Quota is charged for the backup, disk and extra NIC choices from the posted
                    // model; the last argument is always 0 here.
                    provisionCloudServerHandler.UpdateUserQuotaOnCreation(model.VmBackup, model.VmDisk, model.ExtraNic, 0);

                    var platform = model.OsTemplate.PlatForm;
                    var templateId = model.OsTemplate.OsTemplateId;
                    // The terminal entry is built from the service response (name, admin password,
                    // IPv4, machine id, session id) together with the platform and template id of
                    // the posted OS template.
                    CloudTerminalVmServiceAdapter.CreateCloudTerminalVm(response.DisplayName, response.AdminPassword,
                                                                        response.ServiceModel.Ipv4, platform, templateId,
                                                                        response.VirtualMachineId, response.SessionId);
                    // The provisioning session is cleared only on success. A failed or invalid
                    // post therefore keeps the in-progress model for a retry.
                    provisionCloudServerHandler.UpdateActiveState();
                    provisionCloudServerHandler.ClearCloudProvisionSession();
                    // TempData carries the posted model across the redirect. ShowVmDetails reads
                    // it only when creationSummary is true.
                    TempData[SessionKeys.VmSummary] = model;

                    #region Notification
                    var notif = new Notification();

                    var redirectLink = new BreadCrumb { Title = Resources.Views.Vm.AmazonVm.AmazonVmServer, RedirectUrl = Url.Action("Index", "AmazonVm") };

                    notif.AddLink(redirectLink);

                    notif.Create(Resources.Views.Vm.AmazonVm.AmazonVmCreated.FormatWith(model.DisplayName));
                    #endregion
                    // creationSummary=true tells ShowVmDetails to pick up the TempData model
                    // stored above.
                    return RedirectToAction("ShowVmDetails", new { virtualMachineId = response.VirtualMachineId, creationSummary = true });
                }
            }

            return View("_CreateVm", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult EditVm(int virtualMachineId)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            // When the machine is not found, the user goes to the dashboard action with the fixed
            // provider name "AmazonAws" instead of getting an error.
            var vm = client.GetCloudVirtualMachine(virtualMachineId);
            if (vm == null)
                return RedirectToAction("VirtualMachineDashboard", new { virtualMachineId = virtualMachineId, providerName = "AmazonAws" });

            #region breadcrumbs

            const string link = "<a href='{0}'/>";
            string completeLink = string.Format(link, Url.Action("Index", "AmazonVm"));
            // The breadcrumb uses the machine's own display name as its title.
            ViewBag.TitleHtmlBreadCrumbs = BreadCrumbs.Create(Resources.Views.Vm.EditVm.EditVmBreadCrumb, string.Empty, vm.DisplayName, Resources.Views.Vm.VmList.VmListSecondTitle, completeLink);

            #endregion
            return View(vm);
        }


        [HttpGet]
        public ActionResult VmGeneralProperties(int virtualMachineId)
        {
            // Returns the machine as the view model exactly as the client gives it.
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var vm = client.GetCloudVirtualMachine(virtualMachineId);
            return View(vm);
        }


        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ShowVmDetails(int virtualMachineId, bool creationSummary = false)
        {
            var vmCompleteInformationModel = _amazonVmServiceClient.GetCloudVirtualMachineCompleteInformationModel(virtualMachineId);
            // Details are shown only when the model exists, VmId is non-zero, and the current
            // action's StateId is not among TransferCloudConstants.TransferredStates. For example,
            // a machine whose state is a transferred one goes to Index instead.
            if ((vmCompleteInformationModel != null && vmCompleteInformationModel.VmId != 0) &&
                !TransferCloudConstants.TransferredStates.Contains(vmCompleteInformationModel.CurrentPerformedActionModel.StateId))
            {
                if (creationSummary)
                {
                    // The TempData entry is consumed by this read. The "as" cast gives null when
                    // the entry is absent or of another type, and then no summary data is set.
                    var summaryModel = TempData[SessionKeys.VmSummary] as CloudAddVmModel;
                    if (summaryModel != null)
                    {
                        // The discount flags shown in the summary are the backup, disk and extra
                        // NIC choices made at creation.
                        ViewBag.BackupDiscount = summaryModel.VmBackup;
                        ViewBag.DiskDiscount = summaryModel.VmDisk;
                        ViewBag.ExtraNicDiscount = summaryModel.ExtraNic;
                        ViewBag.CreationSummary = true;
                    }
                }
                return View("CloudVmDetail", vmCompleteInformationModel);
            }
            return RedirectToAction("Index");
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult UpdateVm(UpdateCloudVmModel model)
        {
            // An invalid post is answered with EditVm's result. That result reloads the machine
            // from the service, while the validation errors stay in ModelState.
            if (ModelState.IsValid)
            {
                // The update's result is not inspected. The notification and redirect below follow
                // whenever the model is valid.
                _amazonVmServiceClient.UpdateAmazonVmDetail(model);
                #region Notification
                var notif = new Notification();

                var redirectLink = new BreadCrumb
                {
                    Title = Resources.Views.Vm.AmazonVm.AmazonVmServer,
                    RedirectUrl = Url.Action("Index", "AmazonVm")
                };

                notif.AddLink(redirectLink);
                notif.Create(Resources.Views.Vm.AmazonVm.AmazonVmUpdated.FormatWith(model.VmDisplayName));
                #endregion
                return RedirectToAction("ShowVmDetails", new { virtualMachineId = model.VirtualMachineId });
            }
            return EditVm(model.VirtualMachineId);
        }

        /// <summary>
        /// Queues deletion through the same ProcessAmazonTaskByVmId call that StartVm, RebootVm and
        /// ShutdownVm use. Returning null makes MVC send an empty result.
        /// </summary>
        public ActionResult DeleteVm(int virtualmachineid)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var response = client.ProcessAmazonTaskByVmId(virtualmachineid, ProcessActions.Delete);
            // Only a positive response recalculates the quota and bumps the deletion counter.
            if (response > 0)
            {
                ProvisionCloudServerHandler.UpdateQuota();
                // The counter accumulates while the TempData entry stays unread. The first
                // deletion stores 1, and a second before any read stores 2.
                TempData[SessionKeys.ServerPermanentlyDelete] = TempData.ContainsKey(SessionKeys.ServerPermanentlyDelete) ? TempData[SessionKeys.ServerPermanentlyDelete].CastTo<int>() + 1 : 1;
            }
            return null;

        }

        /// <summary>
        /// Maps "stop" to PowerOff, "restart" to Reset and "start" to PowerOn. Matching is exact
        /// and case-sensitive, so "Stop", null or any other string also gives PowerOn.
        /// </summary>
        private int GetVmAction(string c)
        {
            if (c == "stop")
                return (int)VmActionList.VmActions.PowerOff;
            if (c == "restart")
                return (int)VmActionList.VmActions.Reset;
            if (c == "start")
                return (int)VmActionList.VmActions.PowerOn;
            return (int)VmActionList.VmActions.PowerOn;
        }
        /// <summary>
        /// The customer is loaded into CustomerModelHandler on every call, before either branch
        /// runs.
        /// </summary>
        public JsonResult GetAllOsTemplates(int userId, string userName, int serverId = 0)
        {
            var customer = new CustomerServiceClient().GetCustomerByUserNameAndId(userId, userName);
            CustomerModelHandler.PopulateCustomerModel(customer);

            // The machine search runs only when no user is given (id 0 and empty name) and a
            // server id is given. Every other combination returns OS templates.
            if (userId == 0 && string.IsNullOrEmpty(userName) && serverId != 0)
            {
                var model = new CloudVmMachineFilteredSearchModel { UserId = userId, UserName = userName, ServerId = serverId };
                var data = new GridModel(_amazonVmServiceClient.GetUserCloudVirtualMachine(model));
                // When the grid's first row is the no-results text (compared case-insensitively),
                // a rights message is returned instead of grid data.
                if (string.Equals(data.Rows.ElementAt(0), "Sorry! The search criteria you provided did not find any results.", StringComparison.InvariantCultureIgnoreCase))
                {
                    return Json(new { vmData = "Sorry! You do not have sufficient rights to perform the selected action ." }, JsonRequestBehavior.AllowGet);
                }
                return Json(new { vmData = GridJsonModelBinder.BindModel(data).ToJson() }, JsonRequestBehavior.AllowGet);
            }
            // In this branch the serverId is ignored and the OS templates are searched by user.
            var osTemplatesModel = new CloudVmMachineFilteredSearchModel { UserId = userId, UserName = userName, PageIndex = 2, PageSize = 20 };
            var osDatalinkColumn = new GridModel(_providersServiceClient.GetCloudOsTemplates(osTemplatesModel));
            return Json(new { OsData = GridJsonModelBinder.BindAuditableEntityModel(osDatalinkColumn).ToJson() }, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetAllKeyValuePairs(int userId, string userName)
        {
            // The area and controller names come from the current route. The area uses an "as
            // string" cast and can be null; the controller uses ToString.
            var area = NamingConvention.ParseUrl(ControllerContext.RouteData.Values[RouteDataKeys.Area] as string);
            var controller = NamingConvention.ParseUrl(ControllerContext.RouteData.Values[RouteDataKeys.Controller].ToString());

            // Each grid row gets a download link to FetchPassword on this controller. Its
            // parameter string carries a $PairName$ marker rather than a concrete pair name.
            var objLink = new DisplayLink
                   {
                       Action = ActionsName.FetchPassword,
                       Controller = controller,
                       Area = area,
                       ImageCssClass = ImageCssClass.Download,
                       LinkText = "Download Pem File",
                       Parameters = "{pairName:\"$PairName$\"}",
                       IsBackLink = false
                   };
            var model = new CloudVmMachineFilteredSearchModel { UserId = userId, UserName = userName, PageIndex = 2, PageSize = 20 };
            var templatesData = _keyValuePairSericeClient.GetAllKeyValuePairs(model);
            // The grid's paging URL points back to this action. It carries the request's "term"
            // parameter as searchText, plus the same user id and name.
            var dataa = templatesData.AsGridModel(Url.Action("GetAllKeyValuePairs", new { searchText = Request.Params.Get("term"), userName = userName, userId = userId }), objLink);
            return Json(new { ServerData = GridJsonModelBinder.BindModel(dataa).ToJson() }, JsonRequestBehavior.AllowGet);

        }
        #endregion

        #endregion
        #region Snap shot
        public PartialViewResult SnapShotWidget(int virtualMachineId)
        {
            // The same snapshot lookup feeds both this widget and AddSnapShot. The widget's edit
            // link leads to AddSnapShot for this machine.
            var snapShots = _amazonVmServiceClient.GetAmazonSnapShotsByVmId(virtualMachineId);
            var model = new CloudSnapShotWidgetModel
          {
              SnapShots = snapShots,
              VirtualMachineId = virtualMachineId,
              EditSnapShotUrl = Url.Action("AddSnapShot", new { virtualMachineId = virtualMachineId }),
          };
            return PartialView("~/Views/Shared/Templates/SnapShotWidget.cshtml", model);
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddSnapShot(int virtualMachineId)
        {
            // CanTakeSnapShot starts true and is returned unchanged if the limit setting cannot be
            // applied.
            var model = new CloudSnapShotModel { VirtualMachineId = virtualMachineId, CanTakeSnapShot = true };
            var snapShots = _amazonVmServiceClient.GetAmazonSnapShotsByVmId(virtualMachineId);

            var maximumSnapShotLimit =
                provisionCloudServerHandler.GetSettingValues(KeyValuePairConfigKeys.InternetSnapShotLimit);
            // A missing limit setting, or one whose KeyName contains "Denied", returns the widget
            // partial without snapshots. No limit check is made, and no full page or breadcrumbs
            // are built.
            if ((maximumSnapShotLimit == null || maximumSnapShotLimit.KeyName.Contains("Denied")))
                return PartialView("~/Views/Shared/Templates/SnapShotWidget.cshtml", model);

            // A null snapshot list counts as zero existing snapshots.
            var existingSnapShots = snapShots == null ? 0 : snapShots.Count();

            model.SnapShots = snapShots;
            model.VirtualMachineId = virtualMachineId;
            // Snapshots are allowed while the limit minus the existing count stays above zero.
            // With a limit of 3, two existing snapshots give 1 > 0 (allowed), and three give 0
            // (not allowed).
            model.CanTakeSnapShot = (Convert.ToInt32(maximumSnapShotLimit.Value) - existingSnapShots) > 0;
            // Marks the page state in TempData for the next request.
            TempData[SessionKeys.CurrentPageState] = VmSessionKeys.Remaining;

            const string link = "<a href='{0}'/>";
            string completeLink = string.Format(link, Url.Action("Index", "AmazonVm"));


            ViewBag.TitleHtmlBreadCrumbs = BreadCrumbs.Create(Resources.Views.Shared.Templates.SnapShotWidget.SnapShotBreadcrumb, string.Empty, Resources.Views.Shared.Templates.SnapShotWidget.SnapShotMiddleBreadcrumb, Resources.Views.Shared.Templates.SnapShotWidget.SnapShotSecondBreadcrumb, completeLink);

            return View("~/Views/SnapShot/CloudVmSnapshot.cshtml", model);
        }
        /// <summary>
        /// Takes the snapshot directly through the client, then redirects to AddSnapShot, so a
        /// browser refresh does not repost.
        /// </summary>
        public ActionResult TakeSnapShot(CloudSnapShotDetailModel snapShot)
        {
            var snapShots = _amazonVmServiceClient.TakeAmazonSnapShot(snapShot);
            return RedirectToAction("AddSnapShot", new { virtualMachineId = snapShot.VirtualMachineId });
        }
        /// <summary>
        /// Unlike TakeSnapShot, this goes through a control event that records the session user's
        /// name and id as the creator.
        /// </summary>
        public ActionResult TakeSnapShotQuickLink(CloudSnapShotDetailModel snapShot)
        {
            var cloudControlEvent = new CloudControlEvent
                                        {
                                            EmbeddedId = snapShot.VirtualMachineId,
                                            EventType = CloudVmActions.Snapshot,
                                            CreatedByUserName = StateSessionHandler.UserModel.Username,
                                            CreatedByUserId = StateSessionHandler.UserModel.Id,
                                            SnapShotDetail = snapShot
                                        };
            provisionCloudServerHandler.TakeCloudVmSnapShot(cloudControlEvent);
            return RedirectToAction("AddSnapShot", new { virtualMachineId = snapShot.VirtualMachineId });
        }
        public ActionResult ApplySnapShot(int snapShotId, int virtualMachineId)
        {
            // The result is not used; the user always returns to the snapshot page for the given
            // machine.
            var snapShot = _amazonVmServiceClient.ApplySnapShot(snapShotId);
            return RedirectToAction("AddSnapShot", new { virtualMachineId = virtualMachineId });
        }
        public ActionResult DeleteSnapShot(int virtualMachineId, int snapShotId)
        {
            // Deletion is by snapshot id alone. The machine id only decides where to redirect.
            var snapShot = _amazonVmServiceClient.DeleteAmazonSnapShot(snapShotId);
            return RedirectToAction("AddSnapShot", new { virtualMachineId = virtualMachineId });
        }
        #endregion
        #region vm MachineWidget section
        /// <summary>
        /// Answers with fixed figures instead of querying the machine. Drive space and free space
        /// both start at -1 and pass through the same formula, so DriveSpace equals AvailableSpace,
        /// UsedSpace is 0, PercentageAvailable is -1 and HasData is false.
        /// </summary>
        public JsonResult GetVmStatus(int virtualMachineId)
        {

            var model = new ControlVmWidgetModel();

            var drivespace = -1.0;
            var freeDrivespace = -1.0;
            const int minuteInSec = 60;
            model.TotalNas = drivespace;
            model.DriveSpace = Math.Floor((drivespace / GridConstants.GBCalculation) / minuteInSec);

            model.AvailableSpace = Math.Floor((freeDrivespace / GridConstants.GBCalculation) / minuteInSec);

            model.UsedSpace = model.DriveSpace - model.AvailableSpace;
            model.PercentageAvailable = -1;
            model.HasData = false;
            return Json(model, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Reads the first entry in the group whose ResourceName equals LibraryResource.CloudMemory
        /// (ignoring case). Its UsedQty is taken as allocated and its AllocatedQty as total; with
        /// no match both are 0.
        /// </summary>
        private ResourceStatsModel GetMemory(IGrouping<string, QuotaResourceModel> item)
        {
            var memory = new ResourceStatsModel();
            var item1 = item;
            double allocated = item1.Where(i => string.Equals(i.ResourceName, LibraryResource.CloudMemory, StringComparison.InvariantCultureIgnoreCase))
                .Select(i => i.UsedQty).FirstOrDefault();
            double total = item1.Where(i => string.Equals(i.ResourceName, LibraryResource.CloudMemory, StringComparison.InvariantCultureIgnoreCase))
                .Select(i => i.AllocatedQty).FirstOrDefault();

            // Both figures are divided by GridConstants.GBCalculation and then by 1024, and
            // floored, so the available value is computed from whole units.
            allocated = Math.Floor((allocated / GridConstants.GBCalculation) / 1024);
            total = Math.Floor((total / GridConstants.GBCalculation) / 1024);
            var available = total - allocated;

            memory.ResourceName = item.Key;
            memory.Allocated = allocated;
            memory.Total = total;
            memory.Available = available;
            // The percentage is guarded against a zero total. For example, a total of 4 and
            // allocated 1 give available 3 and 75.
            memory.ApAvailable = total != 0 ? ((available / total) * 100) : 0;


            return memory;
        }
        #region Actions
        /// <summary>
        /// Queues a power-on task through the client and discards its result. Returning null makes
        /// MVC send an empty response, so the caller learns nothing of success.
        /// </summary>
        public ActionResult StartVm(int virtualmachineid)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var response = client.ProcessAmazonTaskByVmId(virtualmachineid, ProcessActions.PowerOn);
            return null;
        }

        /// <summary>
        /// Same pattern as StartVm, with ProcessActions.Reboot.
        /// </summary>
        public ActionResult RebootVm(int virtualmachineid)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var response = client.ProcessAmazonTaskByVmId(virtualmachineid, ProcessActions.Reboot);
            return null;
        }

        /// <summary>
        /// Same pattern as StartVm, with ProcessActions.ShutDown.
        /// </summary>
        public ActionResult ShutdownVm(int virtualmachineid)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var repsonse = client.ProcessAmazonTaskByVmId(virtualmachineid, ProcessActions.ShutDown);
            return null;
        }
        #endregion
        #endregion
        public JsonResult GetAllVms(string term)
        {
            var model = new CloudControlVmProcessModel { PageIndex = 2, PageSize = 20, SearchText = term };
            var data = _providersServiceClient.GetAllCloudVirtualMachines(model);
            // Records counted as shown are computed from the page data returned, not from the
            // request. With PageSize 20 and PageIndex 2 that is 60, so a total of 75 sets More to
            // true.
            var recordsDisplayed = data.PageSize * (data.PageIndex + 1);
            // Only machine names go back, sorted alphabetically within the returned page, as label
            // entries.
            var companyList = data.Entities.Select(c =>
                  new
                  {
                      label = c.Name
                  }).OrderBy(c => c.label).ToList();

            var hasMore = recordsDisplayed < data.TotalRecordCount;
            var selector = new { Results = companyList.ToArray(), More = hasMore };
            return Json(selector, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// this method checks whether the display name is already used by a virtual machine
        /// </summary>
        /// <returns></returns>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult VarifyVmName(string displayName)
        {
            // The service's answer is negated before it is returned, so true from
            // VarifyMachineEntry reaches the caller as false. The OutputCache settings (NoStore,
            // zero duration) keep every check uncached.
            var method = new VmServer { DisplayName = displayName };
            var email = _providersServiceClient.VarifyMachineEntry(method);
            return Json(!email, JsonRequestBehavior.AllowGet);
        }
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult TransferVm()
        {
            const string link = "<a href='{0}'/>";
            string completeLink = string.Format(link, Url.Action("Index", "AmazonVm"));
            ViewBag.TitleHtmlBreadCrumbs = BreadCrumbs.Create(Resources.Views.AmazonVm.TransferVm.Transfervmbreadcrumb, string.Empty, Resources.Views.AmazonVm.TransferVm.Vmtransfer, Resources.Views.AmazonVm.TransferVm.Vmtransfersecondheading, completeLink);
            // Both ids start as the string "-1" for the first call to populate the transfer
            // parameters.
            const string regionId = "-1";
            const string datacenterId = "-1";
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var sourceServer = client.GetCloudVirtualMachineModel();
            if (sourceServer == null)
                return RedirectToAction("Index");
            var transferParameters = PopulateAmazonTransferParameters(sourceServer, regionId, datacenterId);
            // On a postback, when the first call produced regions, the parameters are rebuilt with
            // the first region and that region's first datacenter. When there is no datacenter,
            // the first result stays.
            if (IsPostBack)
            {
                if (transferParameters != null && transferParameters.Regions.Any())
                {
                    var newDataCenter = transferParameters.Regions.First().Datacenters.FirstOrDefault();
                    if (newDataCenter != null)
                        transferParameters = PopulateAmazonTransferParameters(sourceServer, transferParameters.Regions.First().RegionId.ToString(), newDataCenter.DatacenterId.ToString());
                }
            }
            // The target copies the source's platform and service template id and uses the
            // external package channel. The transfer is not deferred, the date choices come from
            // the client, and a fixed firewall string is set.
            ViewBag.VmTransferParameters = new CloudVmTransferParameters
            {
                AmazonTransferParameters = transferParameters,
                SourceVirtualMachine =
                    new VirtualMachineTransferModel { PlatForm = sourceServer.OsTemplate.PlatForm },
                TargetVirtualMachine =
                    new VirtualMachineTransferModel
                    {
                        PlatForm = sourceServer.OsTemplate.PlatForm,
                        ServiceTemplateId = sourceServer.VirtualMachineTemplate.ServiceId,

                        PackageChannel = (int)PackageChannel.External,
                        TransferDateDeferred = false,
                        TransferDateList = client.GetTransferDateList(),
                        FirewallConfiguration = "65340,80"
                    }
            };

            ListOsTemplateItems();
            // The machine id comes from the value provider (query, route or form). A missing value
            // becomes "0" and then 0.
            var model = new TransferCloudVmModel { SourceVirtualMachine = sourceServer, VirtualMachineId = Convert.ToInt32(ValueProvider.GetValue("virtualMachineId")?.AttemptedValue ?? "0") };
            return View(model);
        }

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult TransferVm(TransferCloudVmModel model)
        {
            // The owner is the session user when AddForMe is set. Otherwise the name is looked up,
            // and 0 means no such user; that becomes a UserName model error, which makes
            // ModelState invalid.
            model.OwnerId = model.AddForMe ? StateSessionHandler.UserModel.Id : new UsersServiceClient().GetUserIdByName(model.UserName, StateSessionHandler.UserModel.Id);
            if (model.OwnerId == 0)
                ModelState.AddModelError("UserName", "There is no user " + model.UserName + ".");
            if (ModelState.IsValid)
            {
                // The source is rebuilt from the provisioning model instead of the posted data.
                model.SourceVirtualMachine = new ProvisionCloudVirtualMachineServiceClient().GetCloudVirtualMachineModel();
                // the source is the machine transferred: the notice names it, not its template
                model.SourceVirtualMachine.DisplayName = new ProvisionCloudVirtualMachineServiceClient().GetCloudVirtualMachine(model.VirtualMachineId)?.DisplayName;
                // The dictionary is keyed by CloudOsTemplateId, so ToDictionary throws
                // ArgumentException if two templates share an id.
                model.TargetVirtualMachine.AmazonOsTemplate = AmazonOsTemplates().ToDictionary(t => t.CloudOsTemplateId, t => t.DisplayName);

                // By default, both the chosen template and any entry keyed 0 match, so up to two
                // transfer requests can be sent. For the ids 1, 54 and 62, only the exact key
                // matches, giving at most one.
                var template = model.TargetVirtualMachine.AmazonOsTemplate.Where(c => c.Key == model.TargetVirtualMachine.OsTemplateId || c.Key == 0);
                if (model.TargetVirtualMachine.OsTemplateId == 1)
                {
                    template = model.TargetVirtualMachine.AmazonOsTemplate.Where(c => c.Key == model.TargetVirtualMachine.OsTemplateId && c.Key == 1);
                }
                else if (model.TargetVirtualMachine.OsTemplateId == 54)
                {
                    template = model.TargetVirtualMachine.AmazonOsTemplate.Where(c => c.Key == model.TargetVirtualMachine.OsTemplateId && c.Key == 54);
                }
                else if (model.TargetVirtualMachine.OsTemplateId == 62)
                {
                    template = model.TargetVirtualMachine.AmazonOsTemplate.Where(c => c.Key == model.TargetVirtualMachine.OsTemplateId && c.Key == 62);
                }
                // The model's OsTemplateId is overwritten with each matching key before its
                // transfer call. Each request gets its own success or failure notification.
                foreach (var source in template)
                {
                    model.TargetVirtualMachine.OsTemplateId = source.Key;
                    var response = provisionCloudServerHandler.TransferAndCloneAmazonCloudVirtualMachine(model);
                    if (response != null)
                    {
                        var notif = new Notification();

                        var breadcrumbModel = new BreadCrumb
                        {
                            Title = Resources.Views.Notification.Notification.AmazonServerNotificationLink,
                            RedirectUrl = Url.Action("Index", "AmazonVm")
                        };

                        notif.AddLink(breadcrumbModel);

                        breadcrumbModel = new BreadCrumb
                        {
                            Title = provisionCloudServerHandler.TransferPendingActionTitle,
                            RedirectUrl = Url.Action("ListCloudVmPendingActions", "TransferCloudVm")
                        };

                        notif.AddLink(breadcrumbModel);

                        notif.Create(provisionCloudServerHandler.GetNotificationBody(Resources.Views.Notification.Notification.CloudServerTransferRequestSent,
                                                                        model.SourceVirtualMachine.DisplayName));
                    }
                    else
                    {
                        NotificationHandler.CreateNotificationWithListLink(BRARENEX.Web.Resources.Views.CloudVm.CloudVmAction.TransferFailed, ControllerName.AmazonVm, ActionsName.Index);
                    }
                }

                TempData[SessionKeys.TransferCloudVmModel] = ViewBag.TargetVmModel;

                return RedirectToAction("Index");
            }
            // The GET action runs only to rebuild its ViewBag transfer parameters and dropdowns.
            // Its own result is discarded, and the posted model is shown again with its errors.
            TransferVm();
            return View(model);
        }
        public JsonResult GetVmSettings(int virtualMachineId)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var vm = client.GetCloudVirtualMachine(virtualMachineId);
            // Both permissions are always returned as true, whatever the machine.
            var check = new VirtualMachineSetting { CanAddSnapShot = true, CanApplyVmSettings = true };
            return Json(check, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetVmCurrentState(int virtualMachineId)
        {
            var client = new ProvisionCloudVirtualMachineServiceClient();
            var vm = client.GetCurrentStateInformation(virtualMachineId);
            // A missing state gives a null JsonResult, which reaches the client as an empty
            // response rather than JSON.
            if (vm == null) { return null; }
            // Only the state description, the completion percentage and the artifact id are sent
            // back.
            var selectorModel = new
            {
                Text = vm.StateLonDescription,
                Percentage = vm.CompletionPercentage,
                Id = vm.ArtifactId
            };
            return Json(selectorModel, JsonRequestBehavior.AllowGet);
        }
        public JsonResult CreateAmazonKeyValuePair(string pairName, int osTemplateId)
        {
            // The client is prepared before the key pair is created; the creation call follows it.
            _amazonServiceClient.GetEc2Client();
            string[] outputResult = _amazonServiceClient.CreateEc2KeyPair(pairName);
            var userName =
                StateSessionHandler.UserModel.Name;
            // The result array is read by position: index 0 is the pair name (also used for the
            // file path with the PEM extension), 1 the type, 3 the key content and 4 the
            // fingerprint. Index 2 is not used here.
            var keyValuePairVerification = new KeyValuePairVerificationModel()
            {
                OsTemplateId = osTemplateId,
                KeyValuePairName = outputResult[0],
                KeyValuePairPath = outputResult[0] + ConstantHelper.PemExtension,
                KeyValuePairContent = outputResult[3],
                PairName = outputResult[0],
                PairType = outputResult[1],
                CreatedBy = StateSessionHandler.UserModel.Id,
                FingerPrint = outputResult[4],
                CreatedUserName = userName
            };
            var response = _keyValuePairSericeClient.CreateKeyValuePair(keyValuePairVerification);
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DownloadFile(string pairName)
        {
            // The content comes from the service by pair name, but the download name is always the
            // same fixed .pem file name, sent as text/plain.
            var buffer = _keyValuePairSericeClient.DownloadCloneCustomization(pairName).Data;
            return File(buffer, "text/plain", "HcAmazonPem.pem");

        }
        [HttpGet]
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult PemFileUpload(int machineId)
        {
            if (machineId == 0)
                redirectNotFound();

            var _upoadPemFileBreadCrumb = Resources.Views.Vm.AmazonVm.PemFileUpload.UploadPemFileBreadCrumb;

            // The breadcrumbs are built by the handler from this controller's UrlHelper and the
            // upload breadcrumb text.
            provisionCloudServerHandler.CretaeAmazonPemFileDetailPageBreadCrumbs(Url, _upoadPemFileBreadCrumb);
            return View("_UploadPemFile");
        }

        public ActionResult FetchPassword(int machineId, IEnumerable<HttpPostedFileBase> files)
        {
            // The message doubles as a state flag. It starts as the invalid-PEM text, and any
            // other value at the check after the try block lets the password lookup run.
            string adminPasswordValidation = Resources.Views.AmazonProvider.AmazonServerPasswordRetreival.invalidPemFIle;
            HttpPostedFileBase file = null;
            StreamReader reader = null;
            string keyValue = string.Empty;
            if (files != null)
                file = files.Where(f => f.FileName.EndsWith(ConstantHelper.PemExtension)).Select(f => f).FirstOrDefault();

            if (file != null)
            {
                try
                {
                    adminPasswordValidation = null;

                    if (machineId == 0)
                        redirectNotFound();

                    reader = new StreamReader(file.InputStream);
                    keyValue = reader.ReadToEnd();
                    // "waiting" marks a successful read. The catch resets the message to the
                    // invalid-PEM text, which skips the lookup.
                    adminPasswordValidation = "waiting";
                }
                catch (Exception ex)
                {
                    adminPasswordValidation = Resources.Views.AmazonProvider.AmazonServerPasswordRetreival.invalidPemFIle;
                    reader.Close();
                    LogManager.Instance().WriteErrorLog(this, ex.ToString());
                }
                if (adminPasswordValidation != Resources.Views.AmazonProvider.AmazonServerPasswordRetreival.invalidPemFIle)
                {
                    var provider = new FileTransferProvider<FileUploadMetaData, MemoryStream>();
                    var model = provider.OpenDownloadStream<FileUploadMetaData>(file.FileName);
                    var metaData = model.MetaData;


                    var ms = model.ResponseStream as MemoryStream;


                    byte[] objData = ms.ToArray();
                    // IsNullOrWhiteSpace alone already covers the IsNullOrEmpty test. Empty or
                    // blank content gives the content-not-available message without calling the
                    // provider.
                    var contentAvailable = !string.IsNullOrEmpty(keyValue) && !string.IsNullOrWhiteSpace(keyValue);
                    var amazonHandler = new AmazonHandler();
                    var amzonProvider = amazonHandler.GetAmazonProvider();
                    var client = ClientHelper.CreateProviderServiceClient(amzonProvider);

                    // The key text is sent with the machine id to a provider client built from the
                    // Amazon provider. Any reply containing "AuthFailure" is replaced with the
                    // invalid-PEM message.
                    adminPasswordValidation = contentAvailable ? client.GetPasswordByVmId(machineId, keyValue) : Resources.Views.AmazonProvider.AmazonServerPasswordRetreival.contentNotAvailable;
                    if (contentAvailable && adminPasswordValidation.Contains("AuthFailure"))
                        adminPasswordValidation = Resources.Views.AmazonProvider.AmazonServerPasswordRetreival.invalidPemFIle;
                }
            }


            // The JSON is served with a text/html content type, and Message holds either a
            // password result or one of the messages above.
            return Json(new { Result = "12", Message = adminPasswordValidation }, "text/html", JsonRequestBehavior.AllowGet);
        }


        public PartialViewResult ListUserAmazonVms(int userId, string userName)
        {
            if (userId == 0 || string.IsNullOrEmpty(userName))
                redirectNotFound();
            // Uses the same grid paging values as the other searches, filtered by user id and
            // name.
            var model = new CloudVmMachineFilteredSearchModel { UserId = userId, UserName = userName, PageIndex = 2, PageSize = 20 };
            var data =
            _amazonVmServiceClient.GetAmazonCloudVirtualMachineById(model);


            var dataLink = new GridModel(data);
            var client = new CustomerServiceClient();
            var customer = client.GetCustomerByUserNameAndId(userId, userName);
            CustomerModelHandler.PopulateCustomerModel(customer);

            // The OS template id and the provider shown come from the first machine in the result,
            // so at least one entity must be returned.
            var templateOsTemplateId = data.Entities[0].OsTemplate.OsTemplateId;
            var provider =
                _providersServiceClient.GetProviderByMachineId(data.Entities[0].VirtualMachineId);
            var viewCloudServerModel = new GridModel(data);
            ViewBag.OrganizationProducts = dataLink.AsGridModel();
            ViewBag.UserId = CustomerModelHandler.Id;
            ViewBag.UserName = CustomerModelHandler.Name;

            // Each row links to VirtualMachineDashboard. The $VirtualMachineId$ and
            // $Provider.Name$ markers line up with that action's two parameters.
            var linkcolumn = new DisplayLink
            {
                Action = ActionsName.VirtualMachineDashboard,
                Controller = ControllerName.AmazonVm,
                Area = string.Empty,
                LinkText = BRARENEX.Web.Resources.Views.AmazonVm.List.SelectServer,
                Parameters = "{virtualMachineId: \"$VirtualMachineId$\",providerName:\"$Provider.Name$\"}",
                IsBackLink = false
            };

            var viewCloudServer = viewCloudServerModel.AsGridModel(Url.Action("ListUserAmazonVms", new { displayType = GridListType.Grid, userId = userId, userName = userName }), linkcolumn);
            // The grid is localized before being rendered to HTML for ViewBag.OrganizationServers.
            var model2 = GridLocalizer.GetGridModelRecords(viewCloudServer);
            string snapShotMessage = Resources.Views.AmazonVm.List.SnapShotMessage;
            string resourceMessage = Resources.Views.AmazonVm.List.ResourceMessage;
            string providerMessage = Resources.Views.AmazonVm.List.ProviderMessage;

            ViewBag.OrganizationServers = model2.RenderToHtml();
            ViewBag.Provider = provider;
            ViewBag.TemplateOsTemplateId = templateOsTemplateId;
            ViewBag.HealthMonitorLink = Url.Action("UserAmazonMonitoringById", "HealthMonitoring", new { displayType = GridListType.Grid, userId = userId, userName = userName });
            ViewBag.OrganizationProductsDataLink = Url.Action("ListUserCloudProductsBasedOnPayments", new { displayType = GridListType.Grid, userId = userId, userName = userName });
            ViewBag.ServerDataLink = Url.Action("ListUserAmazonVms", new { displayType = GridListType.Grid, userId = userId, userName = userName });
            ViewBag.SnapShotMessage = snapShotMessage;
            ViewBag.ResourceMessage = resourceMessage;
            ViewBag.ProviderMessage = providerMessage;
            // When paging is on, "all" means the largest page-size option; otherwise it is the
            // total record count.
            ViewBag.AllSelected = model2.AllowPaging ? model2.PageSizeOptions.Last() : model2.TotalCount;
            // The partial view receives the search model, while the grids, links and messages all
            // travel in ViewBag.
            return PartialView("_UserAmazonVmDetails", model);
        }
    }
}
