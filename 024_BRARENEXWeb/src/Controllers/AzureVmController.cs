/*
 * Serves the Azure virtual machine pages and their script calls: a search list, an add form, a
 * details page, power and delete actions, ownership transfer, name autocomplete and checks, and
 * status polling. Every action that reaches the machine back end goes through one
 * AzureVmServiceClient, and its answers become either a view model or a small JSON object.
 * ListAzureVmItems fills the ViewBag template and region lists that the add form needs, so it runs
 * before that form is rendered, both on GET and after a failed POST. Power actions and deletion
 * share one JSON reply shape built by PowerAnswer.
 */
namespace BRARENEX.Web.Controllers
{
    using BRARENEX.Common.Helpers;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using BRARENEX.Web.Attributes.ActionFilter;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Models.CloudVirtualization;
    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Common.ServiceClients;
    using System;
    using BRARENEX.Common;
    using System.Linq;
    using BRARENEX.Web.Common;

    /// <summary>
    /// Session is read-only here: the controller only reads the signed-in user from it, so ASP.NET
    /// lets this session's requests run side by side instead of queueing them behind a session
    /// write lock.
    /// </summary>
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AzureVmController : BaseController
    {
        /// <summary>
        /// Created once per controller instance in the constructor and used by every action that
        /// calls the machine back end.
        /// </summary>
        private readonly AzureVmServiceClient _azureVmServiceClient;
        private readonly MicrosoftAzureServiceClient _adminNodeClient;
        private readonly MicrosoftAzureServiceClient _loginNodeClient;

        public AzureVmController()
        {
            _azureVmServiceClient = new AzureVmServiceClient();
        }
        
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VirtualMachineDashboard(int virtualMachineId, string providerName)
        {
            ViewBag.ProviderName = providerName;
            ViewBag.VirtualMachineId = virtualMachineId;
            return View();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId=0)
        {
            // Default search for the list page: the provider is fixed to Azure, pages hold 20
            // rows, and rows are shown as a grid.
            var model = new CloudVirtualMachineSearchModel { OrganizationId = organizationId, PageSize = 20, ProviderName = CVmTypes.Azure, DisplayListType = GridListType.Grid };
            return View(model);
        }

        public PartialViewResult ListVms(CloudVirtualMachineSearchModel vmSearchModel)
        {
            // A null search model is replaced by an empty one, so the client always gets a model
            // to read filters from.
            var vms = _azureVmServiceClient.GetAzureVirtualMachines(vmSearchModel ?? new CloudVirtualMachineSearchModel());
            return PartialView("_ListVms", vms);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        [ValidateRights("VirtualMachine-AddVirtualMachine", PermissionActions.Alert)]
        public ActionResult AddVm(int organizationId)
        {
            // This has to run first, because the count check below reads the OsTemplates list that
            // it sets. With no templates, the NoProvidersFound view is shown instead of an empty
            // form.
            ListAzureVmItems();
            if (((SelectList)ViewBag.OsTemplates).Count() == 0)
                return View("NoProvidersFound");
            // The default name is "azure" plus the month, day, hour, minute and second. For
            // example, 3 March at 14:05:09 gives "azure0303140509".
            var model = new CloudAddVmModel { OrganizationId = organizationId, ProviderId = 1, DisplayName = "azure" + DateTime.Now.ToString("MMddHHmmss") };
            return View(model);
        }

        [LayoutInjecter(Layouts.Dialog)]
        [HttpPost]
        public ActionResult CreateVm(CloudAddVmModel model)
        {
            if (ModelState.IsValid)
            {
                var response = _azureVmServiceClient.AddAzureVirtualMachine(model);
                // Success needs both the flag and a non-zero id. The redirect sets creationSummary
                // so the details page knows it follows a create.
                if (response.IsSuccess && response.VirtualMachineId != 0)
                    return RedirectToAction("ShowVmDetails", new { virtualMachineId = response.VirtualMachineId, creationSummary = true });
                var refusal = response.ErrorDesc ?? response.ErrorCode;
                // The localized text for "add-vm" is used only when it doesn't start with "add-vm"
                // itself; otherwise the back end's description is shown, or its error code when
                // there is no description.
                ModelState.AddModelError(string.Empty, Localizer.T("add-vm", refusal) is var caption && !caption.StartsWith("add-vm") ? caption : refusal);
            }
            // Reached when the model is invalid or the create failed. ViewBag does not carry over
            // from the GET, so the template and region lists are built again before the form is
            // redisplayed with its errors.
            ListAzureVmItems();
            return View("_CreateVm", model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult EditVm(int virtualMachineId)
        {
            return null;
        }

        [HttpGet]
        public ActionResult VmGeneralProperties(int virtualMachineId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult ShowVmDetails(int virtualMachineId, bool creationSummary=false)
        {
            // An unknown id sends the user back to the list rather than to an empty details page.
            var vm = _azureVmServiceClient.GetAzureVirtualMachine(virtualMachineId);
            if (vm == null)
                return RedirectToAction("Index");
            ViewBag.CreationSummary = creationSummary;
            return View(vm);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult UpdateVm(UpdateCloudVmModel model)
        {
            return null;
        }

        public ActionResult DeleteVm(int virtualmachineid)
        {
            // Deletion goes through the same task call as the power actions, with
            // ProcessActions.Delete, and answers in the same JSON shape.
            return PowerAnswer(_azureVmServiceClient.ProcessAzureTaskByVmId(virtualmachineid, ProcessActions.Delete));
        }

        private int GetLoggedInUserId(string c)
        {
            // the signed-in user when no user is named, else the user of that name under them (0 when there is none)
            var signedIn = StateSessionHandler.UserModel.Id;
            return string.IsNullOrEmpty(c) ? signedIn : new UsersServiceClient().GetUserIdByName(c, signedIn);
        }

        public JsonResult GetAllOsTemplates(int userId, string userName, int serverId = 0)
        {
            return null;
        }

        public JsonResult GetVmStatus(int virtualMachineId)
        {
            return null;
        }

        public ActionResult StartVm(int virtualmachineid)
        {
            return PowerAnswer(_azureVmServiceClient.ProcessAzureTaskByVmId(virtualmachineid, ProcessActions.PowerOn));
        }

        public ActionResult RebootVm(int virtualmachineid)
        {
            return PowerAnswer(_azureVmServiceClient.ProcessAzureTaskByVmId(virtualmachineid, ProcessActions.Reboot));
        }

        public ActionResult ShutdownVm(int virtualmachineid)
        {
            return PowerAnswer(_azureVmServiceClient.ProcessAzureTaskByVmId(virtualmachineid, ProcessActions.ShutDown));
        }

        public JsonResult GetAllVms(string term)
        {
            // The autocomplete term is matched against display names, with at most 20 machines
            // fetched.
            var vms = _azureVmServiceClient.GetAzureVirtualMachines(new CloudVirtualMachineSearchModel { DisplayName = term, PageSize = 20 });
            // A null list counts as empty. Labels are sorted after fetching, so the order holds
            // only within the 20 that came back.
            var names = (vms.VirtualMachines ?? new List<CloudVirtualMachineModel>()).Select(vm => new { label = vm.DisplayName }).OrderBy(vm => vm.label).ToArray();
            // More is true when there are more matches than were returned. For example, 35 matches
            // with 20 returned gives More = true.
            return Json(new { Results = names, More = vms.TotalRecords > names.Length }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// No output caching, so each check reaches the back end and sees names taken moments
        /// earlier.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult VarifyVmName(string displayName)
        {
            var vms = _azureVmServiceClient.GetAzureVirtualMachines(new CloudVirtualMachineSearchModel { DisplayName = displayName, ExactNameMatch = true });
            // Exact matching is asked of the back end, but names are compared again here ignoring
            // case, so "AzureVm1" counts as taking "azurevm1". The reply is true when the name is
            // free.
            var taken = vms.VirtualMachines != null && vms.VirtualMachines.Any(vm => string.Equals(vm.DisplayName, displayName, StringComparison.OrdinalIgnoreCase));
            return Json(!taken, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult TransferVm()
        {
            // The id is read from any value provider (route, query string or form). When it is
            // absent, "0" is used.
            var virtualMachineId = Convert.ToInt32(ValueProvider.GetValue("virtualMachineId")?.AttemptedValue ?? "0");
            var vm = _azureVmServiceClient.GetAzureVirtualMachine(virtualMachineId);
            if (vm == null)
                return RedirectToAction("Index");
            return View(new TransferCloudVmModel { VirtualMachineId = virtualMachineId, DisplayName = vm.DisplayName });
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult TransferVm(TransferCloudVmModel model)
        {
            if (ModelState.IsValid)
            {
                // With AddForMe, null is passed, so the signed-in user becomes the owner;
                // otherwise the named user is looked up under the signed-in user.
                var ownerId = GetLoggedInUserId(model.AddForMe ? null : model.UserName);
                // 0 means the name matched no user. The error is tied to the UserName field so it
                // shows beside that input.
                if (ownerId == 0)
                    ModelState.AddModelError("UserName", "There is no user " + model.UserName + ".");
                else
                {
                    var vm = _azureVmServiceClient.TransferAzureVirtualMachine(model.VirtualMachineId, ownerId);
                    if (vm.IsSuccess)
                        return RedirectToAction("ShowVmDetails", new { virtualMachineId = model.VirtualMachineId });
                    // The back end's refusal is shown, preferring its description over its code,
                    // and the form is redisplayed.
                    ModelState.AddModelError(string.Empty, vm.ErrorDesc ?? vm.ErrorCode);
                }
            }
            return View(model);
        }

        public JsonResult GetVmSettings(int virtualMachineId)
        {
            return null;
        }

        public JsonResult GetVmCurrentState(int virtualMachineId)
        {
            var state = _azureVmServiceClient.GetAzureVmCurrentState(virtualMachineId);
            // On failure, Text carries the error description or code instead of a status. Id
            // echoes the requested machine in both replies, so each reply can be matched to its
            // machine.
            if (!state.IsSuccess)
                return Json(new { Text = state.ErrorDesc ?? state.ErrorCode, Id = virtualMachineId }, JsonRequestBehavior.AllowGet);
            return Json(new { Text = state.VirtualMachineStatus, Id = virtualMachineId }, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult ListUserAzureVms(int userId, string userName)
        {
            return null;
        }

        #region helpers

        /// <summary>
        /// The Azure OS templates a machine can be made from (ViewBag.OsTemplates) and the regions Azure
        /// offers (ViewBag.AzureRegions).
        /// </summary>
        private void ListAzureVmItems()
        {
            var azureClient = new MicrosoftAzureServiceClient();
            // A null response or a null template list becomes an empty list, so the count check in
            // AddVm sees zero instead of throwing.
            var templates = azureClient.GetAllAzureOsTemplates(new CloudOsTemplateSearchModel())?.CloudOsTemplates ?? new List<CloudOsTemplateModel>();
            // Option values are template ids and option texts are display names.
            ViewBag.OsTemplates = new SelectList(templates, "CloudOsTemplateId", "DisplayName");
            // Regions are plain strings, so each option's value and text are the same.
            ViewBag.AzureRegions = new SelectList(azureClient.GetAzureRegions()?.Regions ?? new List<string>());
        }

        /// <summary>
        /// A power action's or deletion's outcome for the list's script: whether it was done, and why not.
        /// </summary>
        private JsonResult PowerAnswer(BRARENEX.Web.Models.Shared.StatusModel status)
        {
            // Message is null on success. On failure it holds the error description, or the error
            // code when there is no description.
            return Json(new { status.IsSuccess, Message = status.IsSuccess ? null : status.ErrorDesc ?? status.ErrorCode }, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
