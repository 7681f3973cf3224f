using System.Net.Http;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end for virtual machines on Microsoft Azure (routes under azure/virtual-machines).
    /// </summary>
    public class AzureVmServiceClient : ServiceClientBase
    {
        #region Virtual machines

        /// <summary>
        /// The Azure virtual machines the search finds (the back end's list, one page).
        /// </summary>
        public CloudVirtualMachinesModel GetAzureVirtualMachines(CloudVirtualMachineSearchModel search)
        {
            var url = new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachines);
            if (!string.IsNullOrEmpty(search.DisplayName)) url.AddParameter("DisplayName", search.DisplayName);
            if (search.ExactNameMatch) url.AddParameter("ExactNameMatch", true);
            if (search.ServerId != 0) url.AddParameter("ServerId", search.ServerId);
            if (search.OwnerId != 0) url.AddParameter("OwnerId", search.OwnerId);
            if (search.OrganizationId != 0) url.AddParameter("OrganizationId", search.OrganizationId);
            if (search.PageSize != 0) url.AddParameter("PageSize", search.PageSize);
            return SendStatus<CloudVirtualMachinesModel>(HttpMethod.Get, url);
        }

        /// <summary>
        /// One Azure virtual machine as the back end holds it; null when there is none.
        /// </summary>
        public CloudVirtualMachineModel GetAzureVirtualMachine(int virtualMachineId)
        {
            var vm = SendStatus<CloudVirtualMachineModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachine).AddParameter("virtualMachineId", virtualMachineId));
            return vm.IsSuccess ? vm : null;
        }

        /// <summary>
        /// Makes the machine in Azure from its OS template (an Azure image), of the size IaasBundleName names.
        /// </summary>
        public CloudVmAddUpdateResultModel AddAzureVirtualMachine(CloudAddVmModel model)
        {
            var osTemplateId = model.OsTemplate != null && model.OsTemplate.OsTemplateId != 0 ? model.OsTemplate.OsTemplateId : model.OsTemplateId;
            var input = new
            {
                model.DisplayName,
                OsTemplateId = osTemplateId,
                model.ProviderId,
                model.Region,
                model.OrganizationId,
                model.OwnerId,
                model.OsAdminName,
                model.OsAdminPassword,
                InstanceType = model.IaasBundleName,
                ResourceComponentPropId = model.VirtualMachineTemplate?.ServiceId ?? 0
            };
            return SendStatus<CloudVmAddUpdateResultModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachines), input);
        }

        /// <summary>
        /// Runs the action on the machine (power on, shut down, reboot, delete).
        /// </summary>
        public StatusModel ProcessAzureTaskByVmId(int virtualMachineId, ProcessActions action)
        {
            var url = action == ProcessActions.Delete
                ? new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachine)
                : new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachineAction).AddParameter("action", action == ProcessActions.PowerOn ? "start" : action == ProcessActions.Reboot ? "reboot" : "shutdown");
            url.AddParameter("virtualMachineId", virtualMachineId);
            return SendStatus<StatusModel>(action == ProcessActions.Delete ? HttpMethod.Delete : HttpMethod.Put, url);
        }

        /// <summary>
        /// The machine's power state in Azure now.
        /// </summary>
        public CloudVirtualMachineStatusModel GetAzureVmCurrentState(int virtualMachineId)
        {
            // The answer's Status is the back end's text (the state again), not a StatusModel: the
            // state's presence gives IsSuccess, a refusal's Message its reason.
            var answer = Get<Newtonsoft.Json.Linq.JObject>(AzureVirtualMachineController.AzureVirtualMachineState.Replace("{virtualMachineId}", virtualMachineId.ToString())) ?? new Newtonsoft.Json.Linq.JObject();
            answer.Remove("Status");
            var state = answer.ToObject<CloudVirtualMachineStatusModel>();
            state.IsSuccess = !string.IsNullOrEmpty(state.VirtualMachineStatus);
            state.ErrorDesc = state.IsSuccess ? null : (string)answer["Message"];
            return state;
        }

        /// <summary>
        /// Gives the machine to another user (its new owner).
        /// </summary>
        public CloudVirtualMachineModel TransferAzureVirtualMachine(int virtualMachineId, int ownerId)
        {
            var url = new HcUriBuilder(APIUrl, AzureVirtualMachineController.AzureVirtualMachineAction).AddParameter("virtualMachineId", virtualMachineId).AddParameter("action", "transfer");
            return SendStatus<CloudVirtualMachineModel>(HttpMethod.Put, url, new { OwnerId = ownerId });
        }

        #endregion
    }
}
