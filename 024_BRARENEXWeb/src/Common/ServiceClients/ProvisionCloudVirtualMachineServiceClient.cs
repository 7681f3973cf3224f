using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Infrastructure.Constants;
using BRARENEX.Web.Models.CloudVirtualization;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end for provisioning cloud virtual machines (Amazon EC2): the machine to be
    /// made, making it, powering and deleting it (routes under amazon/virtual-machines).
    /// </summary>
    public class ProvisionCloudVirtualMachineServiceClient : ServiceClientBase
    {
        #region Provisioning

        /// <summary>
        /// The cloud machine to be made: the Amazon provider, its first OS template (an AMI) and the
        /// template's region; null when no Amazon role holds a template.
        /// </summary>
        public CloudVirtualMachineProvisionModel GetCloudVirtualMachineModel()
        {
            var template = GetOsTemplates(IntegerConstants.AmazonAWS).FirstOrDefault();
            if (template == null)
                return null;
            return new CloudVirtualMachineProvisionModel
            {
                Provider = new CloudVmProviderModel { Id = IntegerConstants.AmazonAWS, Name = BRARENEX.Common.Constants.CVmTypes.Amazon },
                OsTemplate = new CloudVmOsTemplateModel { OsTemplateId = template.CloudOsTemplateId, DisplayName = template.DisplayName, PlatForm = template.IsWindows ? "Windows" : "Linux" },
                Region = template.Location,
                Datacenter = new CloudDatacenterModel { Name = template.Location },
                OsVersion = template.DisplayName,
                VirtualMachineTemplate = new CloudVmServiceTemplateModel { ServiceId = template.ResourceComponentPropId },
                DisplayName = template.DisplayName
            };
        }

        /// <summary>
        /// The hours left in the current month, the hours a machine made now is billed for first.
        /// </summary>
        public int GetTotalHours()
        {
            var now = DateTime.Now;
            var monthEnd = new DateTime(now.Year, now.Month, 1).AddMonths(1);
            return (int)Math.Ceiling((monthEnd - now).TotalHours);
        }

        /// <summary>
        /// Whether the provider of the role (IntegerConstants.AmazonAWS, the Amazon role) is set up:
        /// a server role of that kind holds at least one OS template.
        /// </summary>
        public bool IsProviderExist(int roleId)
        {
            return GetOsTemplates(roleId).Any();
        }

        /// <summary>
        /// Makes the Amazon machine from its OS template; when the back end refuses, its answer (IsSuccess
        /// false, with the reason).
        /// </summary>
        public CloudVmProvisionResultModel AddAmazonCloudVm(CloudAddVmModel model)
        {
            var osTemplateId = model.OsTemplate != null && model.OsTemplate.OsTemplateId != 0 ? model.OsTemplate.OsTemplateId : model.OsTemplateId;
            var input = new
            {
                model.DisplayName,
                OsTemplateId = osTemplateId,
                model.ProviderId,
                model.Region,
                model.KeyPairName,
                model.OrganizationId,
                ResourceComponentPropId = model.VirtualMachineTemplate?.ServiceId ?? 0
            };
            var result = SendStatus<CloudVmProvisionResultModel>(HttpMethod.Post, new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AddAmazonVirtualMachine), input);
            if (!result.IsSuccess || result.VirtualMachineId == 0)
                return result.IsSuccess ? null : result;
            var vm = GetCloudVirtualMachine(result.VirtualMachineId);
            result.DisplayName = model.DisplayName;
            result.ServiceModel = new CloudVmServiceModel { Ipv4 = vm?.IpAddress };
            return result;
        }

        /// <summary>
        /// The machine as the back end holds it; null when there is none.
        /// </summary>
        public CloudVirtualMachineModel GetCloudVirtualMachine(int virtualMachineId)
        {
            var vm = SendStatus<CloudVirtualMachineModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachine).AddParameter("virtualMachineId", virtualMachineId));
            return vm.IsSuccess ? vm : null;
        }

        /// <summary>
        /// Runs the action on the machine (power on, shut down, reboot, delete); the machine's id
        /// when the back end did it, 0 when it refused.
        /// </summary>
        public int ProcessAmazonTaskByVmId(int virtualMachineId, ProcessActions action)
        {
            var url = action == ProcessActions.Delete
                ? new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachine)
                : new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachineAction).AddParameter("action", ActionSegment(action));
            url.AddParameter("virtualMachineId", virtualMachineId);
            var status = SendStatus<Models.Shared.StatusModel>(action == ProcessActions.Delete ? HttpMethod.Delete : HttpMethod.Put, url);
            return status.IsSuccess ? virtualMachineId : 0;
        }

        /// <summary>
        /// The dates a transfer can be put off to: today and the next seven days.
        /// </summary>
        public List<SelectListItem> GetTransferDateList()
        {
            return Enumerable.Range(0, 8).Select(d => DateTime.Today.AddDays(d))
                .Select(d => new SelectListItem { Value = d.ToString("yyyy-MM-dd"), Text = d.ToShortDateString() }).ToList();
        }

        /// <summary>
        /// The machine's state in EC2 now; null when there is no such machine.
        /// </summary>
        public CloudVmStateInformationModel GetCurrentStateInformation(int virtualMachineId)
        {
            var state = SendStatus<CloudVmStateInformationModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonVirtualMachineState).AddParameter("virtualMachineId", virtualMachineId));
            if (!state.IsSuccess)
                return null;
            state.ArtifactId = virtualMachineId;
            return state;
        }

        #endregion

        #region Helpers

        private IList<CloudOsTemplateModel> GetOsTemplates(int roleId)
        {
            if (roleId != IntegerConstants.AmazonAWS)
                return new List<CloudOsTemplateModel>();
            var templates = SendStatus<CloudOsTemplatesModel>(HttpMethod.Get, new HcUriBuilder(APIUrl, AmazonVirtualMachineController.AmazonOsTemplates));
            return templates.CloudOsTemplates ?? new List<CloudOsTemplateModel>();
        }

        private static string ActionSegment(ProcessActions action)
        {
            switch (action)
            {
                case ProcessActions.PowerOn: return "start";
                case ProcessActions.Reboot: return "reboot";
                default: return "shutdown";
            }
        }

        #endregion
    }
}
