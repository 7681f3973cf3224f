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

    /// <summary>
    /// Read-only session state lets requests from the same session run in parallel instead of
    /// queueing on the session lock, so nothing in this controller can persist a change to session
    /// values.
    /// </summary>
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AzureVmController : BaseController
    {
        private readonly AzureVmServiceClient _azureVmServiceClient;
        private readonly MicrosoftAzureServiceClient _adminNodeClient;
        private readonly MicrosoftAzureServiceClient _loginNodeClient;

        /// <summary>
        /// MVC builds a new controller for each request, so each request gets its own service
        /// client.
        /// </summary>
        public AzureVmController()
        {
            _azureVmServiceClient = new AzureVmServiceClient();
        }
        
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult VirtualMachineDashboard(int virtualMachineId, string providerName)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId=0)
        {
            return null;
        }

        public PartialViewResult ListVms(CloudVirtualMachineSearchModel vmSearchModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        [ValidateRights("VirtualMachine-AddVirtualMachine", PermissionActions.Alert)]
        public ActionResult AddVm(int organizationId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Dialog)]
        [HttpPost]
        public ActionResult CreateVm(CloudAddVmModel model)
        {
            return null;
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
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult UpdateVm(UpdateCloudVmModel model)
        {
            return null;
        }

        public ActionResult DeleteVm(int virtualmachineid)
        {
            return null;
        }

        private int GetLoggedInUserId(string c)
        {
         return 0;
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
            return null;
        }

        public ActionResult RebootVm(int virtualmachineid)
        {
            return null;
        }

        public ActionResult ShutdownVm(int virtualmachineid)
        {
            return null;
        }

        public JsonResult GetAllVms(string term)
        {
            return null;
        }

        /// <summary>
        /// NoStore with a zero duration keeps browsers and proxies from caching the answer, so
        /// every name check reaches the server.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public JsonResult VarifyVmName(string displayName)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult TransferVm()
        {
            return null;
        }

        /// <summary>
        /// This overload shares the TransferVm name with the GET form above and is told apart only
        /// by HttpPost.
        /// </summary>
        [HttpPost]
        public ActionResult TransferVm(TransferCloudVmModel model)
        {
            return null;
        }

        public JsonResult GetVmSettings(int virtualMachineId)
        {
            return null;
        }

        public JsonResult GetVmCurrentState(int virtualMachineId)
        {
            return null;

        }

        public PartialViewResult ListUserAzureVms(int userId, string userName)
        {
            return null;
        }
    }
}
