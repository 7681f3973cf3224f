/*
 * Serves HTTP endpoints under azure/virtual-machines that create, update, read, list, delete,
 * start, reboot, shut down, transfer and query the state of Azure virtual machines, passing the
 * work to an injected VM transaction service. Creation first resolves an OS template and its
 * server role, and refuses to go on unless that role carries Microsoft Azure settings. It then
 * fills the request from the template and hands the request and the role to the transaction.
 * Update, delete, the power actions and the state query load the stored machine record first. They
 * then resolve the Azure account for its server, organization and region through AzureSettings,
 * and answer 404 when either lookup comes back empty. Power and Answer share that lookup and turn
 * a StatusDto result into an HTTP status code.
 */
using System;
using System.Collections.Generic;
using System.Net;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Provisioning.Endpoints;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("azure/virtual-machines")]
    public class AzureVirtualMachineController : BaseController
    {
        #region fields:
        /// <summary>
        /// Injected services are set once in the constructor and, being readonly, are never
        /// reassigned afterwards.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IAzureVirtualMachinesTransaction _azureVirtualMachinesTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly ICloudOsTemplatesTransaction _cloudOsTemplatesTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IServerResourcesReportTransaction _serverResourcesReportTransaction;
        private readonly IProviderTransaction _providerTransaction;
        private readonly ICResourceTransaction _cResourceTransaction;
        private readonly IQueuedOperationTransaction _queuedOperationTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        #endregion

        #region constructor:
        /// <summary>
        /// azure VM service constructor.
        /// </summary>
        public AzureVirtualMachineController(IAzureVirtualMachinesTransaction azureVirtualMachinesTransaction,
            IUserPermissionsTransaction userPermTransaction, IServersTransaction serversTransaction,
            ICloudOsTemplatesTransaction osCloudTemplatesTransaction, IUserTransaction userTransaction,
            IEmailHelperTransaction emailHelperTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IProviderTransaction providerTransaction, ICResourceTransaction cResourceTransaction, IQueuedOperationTransaction queuedOperationTransaction, IOrganizationTransaction organizationTransaction)
        {
            // Each dependency is stored as given with no null check, so a missing one only shows
            // up when an endpoint first uses it.
            _azureVirtualMachinesTransaction = azureVirtualMachinesTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _serversTransaction = serversTransaction;
            _cloudOsTemplatesTransaction = osCloudTemplatesTransaction;
            _userTransaction = userTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _serverResourcesReportTransaction = serverResourceTransaction;
            _providerTransaction = providerTransaction;
            _cResourceTransaction = cResourceTransaction;
            _queuedOperationTransaction = queuedOperationTransaction;
            _organizationTransaction = organizationTransaction;
        }
        #endregion

        #region methods:

        #region add azure vm:
        /// <summary>
        /// add azure vm service.
        /// </summary>
        [Audit("AzureVirtualMachines", "AddAzureVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddAzureVirtualMachine(CloudAddVmDto input)
        {
            // A template counts as missing when it is null or when its id is 0, so a
            // default-filled object from the transaction also gives 404.
            var template = _cloudOsTemplatesTransaction.GetCloudOsTemplateDetails(input.OsTemplateId);
            if (template == null || template.CloudOsTemplateId == 0)
                return ReturnStatus(HttpStatusCode.NotFound, new StatusDto { ErrorCode = "azure-os-template-not-found", ErrorDesc = "The OS template was not found." });
            // A positive ServerRoleId selects the role directly; otherwise the role is found by
            // its server and role pair. For example, ServerRoleId 0 with ServerId 5 and RoleId 3
            // calls GetServerRoleDetails(5, 3).
            var role = template.ServerRoleId > 0 ? _serversTransaction.GetServerRoleDetails(template.ServerRoleId) : _serversTransaction.GetServerRoleDetails(template.ServerId, template.RoleId);
            // A null anywhere in the chain (role, its Office 365 settings, or their Azure
            // settings) gives 400 rather than 404, because the template exists but cannot reach an
            // Azure account.
            if (role?.Office365ServerSettings?.MicrosoftAzureSettings == null)
                return ReturnStatus(HttpStatusCode.BadRequest, new StatusDto { ErrorCode = "azure-role-not-found", ErrorDesc = "The OS template's server has no Microsoft Azure settings." });

            // the machine is made in the Azure account of the template's role, from its image, in its location, with its administrator
            input.ApiUserId = ApiUserId;
            // The caller's administrator name is kept unless it is empty and the template has one.
            // With input "" and template "admin1" the result is "admin1"; if both are empty it
            // stays empty.
            input.OsAdminName = string.IsNullOrEmpty(input.OsAdminName) && !string.IsNullOrEmpty(template.AdminName) ? template.AdminName : input.OsAdminName;
            // A fresh Guid on every call, so two identical posts still get distinct instance ids.
            input.MultiInstance_InstanceId = Guid.NewGuid();
            input.MultiInstance_AllocationSecurityPool = template.IaasRefId;
            // The caller's region wins; an empty or null Region falls back to the template's
            // location.
            input.CloudRegionId = string.IsNullOrEmpty(input.Region) ? template.Location : input.Region;
            // The default resource name and the VM resource name both take the display name.
            input.ResourceDefaultName = input.DisplayName;
            input.VmResourceName = input.DisplayName;
            input.VMInstanceType = input.InstanceType;
            // ServerRoleId is read from the resolved role, not the template, so it is filled even
            // when template.ServerRoleId was 0 and the role was found by server and role pair.
            input.CResourceTypeSerialized = JsonConvert.SerializeObject(new { template.ServerId, role.ServerRoleId, OsTemplateId = template.CloudOsTemplateId });
            var result = _azureVirtualMachinesTransaction.AddAzureVirtualMachine(input, role);
            // The conditional operator binds more loosely than ??, so this reads NewVm ? 200 :
            // (Error?.StatusCode ?? 500). A failed add with no Error object therefore answers 500.
            return ReturnStatus(result.NewVm ? HttpStatusCode.OK : result.Error?.StatusCode ?? HttpStatusCode.InternalServerError, result);
        }
        #endregion

        #region update VM:
        /// <summary>
        /// Update azure vm.
        /// </summary>
        [Audit("AzureVirtualMachines", "UpdateAzureVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPut]
        [Route("{virtualMachineId:int:min(1)}")]
        public HttpResponseMessage UpdateAzureVirtualMachine(int virtualMachineId, CloudAddVmDto input)
        {

            // The record may be null; AzureSettings turns that into a null result, so the 404
            // below covers both a missing machine and a missing Azure account.
            var vm = _azureVirtualMachinesTransaction.GetAzureVmDetails(virtualMachineId);
            var azure = AzureSettings(vm);
            if (azure == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            input.VirtualMachineId = virtualMachineId;
            // The cloud-side id comes from the stored record, so the caller cannot point the
            // update at another cloud machine.
            input.CloudMachineId = vm.CloudId;
            // Azure keeps the administrator a machine was made with
            input.OsAdminName = vm.OsAdminName;
            input.ResourceDefaultName = input.DisplayName;
            input.VMInstanceType = input.InstanceType;
            // Account credentials, subscription and tenant come from the resolved Azure settings,
            // not from the request body.
            var result = _azureVirtualMachinesTransaction.UpdateAzureVirtualMachine(azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, input);
            // Same precedence as in add: IsSuccess ? 200 : (Error?.StatusCode ?? 500).
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.Error?.StatusCode ?? HttpStatusCode.InternalServerError, result);
        }
        #endregion

        #region get azure vm:
        /// <summary>
        /// Get azure vm details.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}", Name = "GetAzureVmDetails")]
        [HttpGet]
        public HttpResponseMessage GetAzureVmDetails(int virtualMachineId)
        {
            // Only a null record gives 404; any returned object is sent with 200.
            var vm = _azureVirtualMachinesTransaction.GetAzureVmDetails(virtualMachineId);
            return vm == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, vm);
        }
        #endregion

        #region delete VM
        /// <summary>
        /// Delete azure vm  service.
        /// </summary>
        [Audit("AzureVirtualMachines", "DeleteAzureVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteAzureVirtualMachine(int virtualMachineId)
        {
            var vm = _azureVirtualMachinesTransaction.GetAzureVmDetails(virtualMachineId);
            var azure = AzureSettings(vm);
            if (azure == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            // Answer maps the transaction's StatusDto to 200, to its own HTTP status, or to 500.
            return Answer(_azureVirtualMachinesTransaction.DeleteAzureVirtualMachine(azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, vm));
        }
        #endregion

        #region list azure vms
        /// <summary>
        /// List azure vm service.
        /// </summary>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAzureVirtualMachines([FromUri] CloudVirtualMachineSearchDto searchDto)
        {
            // When no query parameters bind, searchDto can be null, and an empty search object is
            // used in its place.
            return ReturnStatus(HttpStatusCode.OK, _azureVirtualMachinesTransaction.GetAllAzureVirtualMachines(searchDto ?? new CloudVirtualMachineSearchDto()));
        }
        #endregion

        #region start azure VM
        /// <summary>
        /// Start azure virtual Machine.
        /// </summary>
        [Audit("AzureVirtualMachines", "StartAzureVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/start")]
        [HttpPut]
        public HttpResponseMessage StartAzureVirtualMachine(int virtualMachineId)
        {
            // Start also passes the machine's stored region, which reboot and shutdown do not. The
            // current VmStatus goes with it so the transaction can see the recorded state.
            return Power(virtualMachineId, (vm, azure) => _azureVirtualMachinesTransaction.StartAzureVirtualMachine(virtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, vm.Region, azure.TenantId, vm.CloudId, vm.VmStatus));
        }
        #endregion

        #region reboot:
        /// <summary>
        /// Reboot azure virtual machine.
        /// </summary>
        [Audit("AzureVirtualMachines", "RebootAzureVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/reboot")]
        [HttpPut]
        public HttpResponseMessage RebootAzureVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, (vm, azure) => _azureVirtualMachinesTransaction.RestartAzureVirtualMachine(virtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, vm.CloudId, vm.VmStatus));
        }
        #endregion

        #region shutdown VM
        /// <summary>
        /// Shut down azure virtual machine.
        /// </summary>
        [Audit("AzureVirtualMachines", "ShutdownAzureVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/shutdown")]
        [HttpPut]
        public HttpResponseMessage ShutdownAzureVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, (vm, azure) => _azureVirtualMachinesTransaction.ShutDownAzureVirtualMachine(virtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, vm.CloudId, vm.VmStatus));
        }
        #endregion

        #region transfer server to another org.
        /// <summary>
        /// Transfer azure virtual machine to another account.
        /// </summary>
        [Audit("AzureVirtualMachines", "TransferAzureVirtualMachine", "virtualMachineId", "")]
        [ValidateModel]
        [Route("{virtualMachineId:int:min(1)}/transfer")]
        [HttpPut]
        public HttpResponseMessage TransferAzureVirtualMachine(int virtualMachineId,TransferCloudVmDto input)
        {
            // The route id overrides any id sent in the body, and the calling API user is stamped
            // from the base controller.
            input.VirtualMachineId = virtualMachineId;
            input.ApiUserId = ApiUserId;
            var vm = _azureVirtualMachinesTransaction.TransferAzureVirtualMachine(input);
            // A null result means 404; anything else is returned with 200, whatever it contains.
            return vm == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, vm);
        }
        #endregion

        #region get VM state:
        /// <summary>
        /// Get azure VM state.
        /// </summary>
        [Route("{virtualMachineId:int:min(1)}/state", Name = "GetAzureVirtualMachineCurrentState")]
        [HttpGet]
        public HttpResponseMessage GetAzureVirtualMachineCurrentState(int virtualMachineId)
        {
            // The state query goes through Power as well, so it needs both the stored machine and
            // its Azure account, and a failed lookup gives 404.
            return Power(virtualMachineId, (vm, azure) => _azureVirtualMachinesTransaction.GetAzureVmCurrentState(virtualMachineId, azure.AzureAdminName, azure.AzureAdminPassword, azure.AzureSubscriptionId, azure.TenantId, vm.CloudId));
        }
        #endregion
        #endregion

        #region helpers:
        /// <summary>
        /// Runs the action on the machine in the Azure account of its server's Office 365 role.
        /// </summary>
        private HttpResponseMessage Power<T>(int virtualMachineId, Func<CloudVirtualMachineDto, AzureConfigurationDto, T> action) where T : StatusDto
        {
            // The constraint T : StatusDto lets Answer read IsSuccess and HttpStatus from any
            // action's result.
            var vm = _azureVirtualMachinesTransaction.GetAzureVmDetails(virtualMachineId);
            var azure = AzureSettings(vm);
            if (azure == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            return Answer(action(vm, azure));
        }

        /// <summary>
        /// The Azure account of the machine's server, in its region; null when there is no such machine or account.
        /// </summary>
        private AzureConfigurationDto AzureSettings(CloudVirtualMachineDto vm)
        {
            // The third argument is passed as null; the lookup is keyed on the machine's server,
            // organization and region.
            var azure = vm == null ? null : _azureVirtualMachinesTransaction.GetMsAzureSettings(vm.ServerId, vm.OrganizationId, null, vm.Region);
            // A settings object that reports failure is treated as absent, so callers see only a
            // usable account or null.
            return azure != null && azure.IsSuccess ? azure : null;
        }

        private HttpResponseMessage Answer<T>(T result) where T : StatusDto
        {
            // Success gives 200. Otherwise the result's HttpStatus is used, with 0 taken as unset
            // and mapped to 500. For example, HttpStatus 409 answers 409, and HttpStatus 0 answers
            // 500.
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus == 0 ? HttpStatusCode.InternalServerError : result.HttpStatus, result);
        }
        #endregion
    }
}
