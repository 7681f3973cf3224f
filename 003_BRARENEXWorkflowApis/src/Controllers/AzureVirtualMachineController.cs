using System.Collections.Generic;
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
    /// <summary>
    /// Applied at class level, so the rights check runs for every action below before its body
    /// does.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("azure/virtual-machines")]
    public class AzureVirtualMachineController : BaseController
    {
        #region fields:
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
            return null;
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

            // Shares its route template with GetAzureVmDetails and DeleteAzureVirtualMachine. Only
            // the HTTP verb picks the action, so changing a verb attribute can make two actions
            // collide on one route. The int:min(1) constraint means an id of 0 or below never
            // matches this route and never reaches this method. Input is a complex type, so Web
            // API binds it from the request body.
            return null;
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
            // The route name lets link generation refer to this action. Renaming it changes what
            // lookups by that name resolve to.
            return null;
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
            return null;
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
            // FromUri makes the search criteria bind from the query string, which a GET request
            // needs because it carries no body.
            return null;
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
            // Start, reboot and shutdown differ only in the last route segment, so the segment
            // text is what tells them apart for the same PUT verb.
            return null;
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
            return null;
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
            return null;
        }
        #endregion

        #region transfer server to another org.
        /// <summary>
        /// Transfer azure virtual machine to another account.
        /// </summary>
        [Audit("AzureVirtualMachines"," ","TransferAzureVirtualMachine","virtualMachineId" )]
        [ValidateModel]
        [Route("{virtualMachineId:int:min(1)}/transfer")]
        [HttpPut]
        public HttpResponseMessage TransferAzureVirtualMachine(int virtualMachineId,TransferCloudVmDto input)
        {
            return null;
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
            // Named separately from the details route, so link generation can point at the state
            // endpoint on its own.
            return null;
        }
        #endregion
        #endregion
    }
}
