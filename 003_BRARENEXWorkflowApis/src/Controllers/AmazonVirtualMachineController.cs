using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// AmazonVirtualMachineController
    /// </summary>
    /// 
    [RoutePrefix("amazon/virtual-machines")]
    [ValidateRights]
    public class AmazonVirtualMachineController : BaseController
    {
        /// <summary>
        /// user trnasaction object
        /// </summary>
        /// <value>value returned set to usertransaction</value>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IUserPermissionsTransaction userPermTransaction;
        /// <summary>
        /// provider transaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IAmazonVirtualMachinesTransaction amazonVirtualMachinesTransaction;
        /// <summary>
        /// servers transaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IServersTransaction serversTransaction;
        /// <summary>
        /// CLoudStatusTransaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.ICloudOsTemplatesTransaction osCloudTemplatesTransaction;
        /// <summary>
        /// user transaction
        /// </summary>
        private readonly Transactions.Interfaces.IUserTransaction userTransaction;
        /// <summary>
        /// EmailHelperTransaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IEmailHelperTransaction emailHelperTransaction;
     
        /// <summary>
        /// server resource trasaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IServerResourcesReportTransaction serverResourceTransaction;
        /// <summary>
        /// provider transaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.IProviderTransaction providerTransaction;

        /// <summary>
        /// cloud resource transaction
        /// </summary>
        private readonly BRARENEX.Workflow.Apis.Transactions.Interfaces.ICResourceTransaction cResourceTransaction;

        /// <summary>
        /// Initializes a new instance of the AmazonVirtualMachinesController
        /// </summary>
        /// <param name="amazonVirtualMachinesTransaction">amazon virtual machines transaction</param> 
        /// <param name="userPermTransaction">userPermissiontransaction</param>
        /// <param name="serversTransaction">servers transaction</param>
        /// <param name="osCloudTemplatesTransaction">cloud templates transaction</param>      
        /// <param name="userTransaction">user trnasaction</param>   
        /// <param name="emailHelperTransaction">email helper transaction</param>
        /// <param name="serverResourceTransaction">server resources report transaction</param>
        /// <param name="providerTransaction">provider transaction</param>
        /// <param name="cResourceTransaction">cloud resource transaction</param>
        public AmazonVirtualMachineController(
              Transactions.Interfaces.IAmazonVirtualMachinesTransaction amazonVirtualMachinesTransaction,
              Transactions.Interfaces.IUserPermissionsTransaction userPermTransaction,
              Transactions.Interfaces.IServersTransaction serversTransaction,
              Transactions.Interfaces.ICloudOsTemplatesTransaction osCloudTemplatesTransaction,
              Transactions.Interfaces.IUserTransaction userTransaction,
              Transactions.Interfaces.IEmailHelperTransaction emailHelperTransaction,
              Transactions.Interfaces.IServerResourcesReportTransaction serverResourceTransaction,
              Transactions.Interfaces.IProviderTransaction providerTransaction,
              Transactions.Interfaces.ICResourceTransaction cResourceTransaction
              )
        {
            // The ValidateRights attribute on the class applies to every action here, so any
            // action added to this class is covered by it without further attributes.
            this.userPermTransaction = userPermTransaction;
            this.amazonVirtualMachinesTransaction = amazonVirtualMachinesTransaction;
            this.serversTransaction = serversTransaction;
            this.osCloudTemplatesTransaction = osCloudTemplatesTransaction;
            this.userTransaction = userTransaction;
            this.emailHelperTransaction = emailHelperTransaction;
            this.serverResourceTransaction = serverResourceTransaction;
            this.providerTransaction = providerTransaction;
            this.cResourceTransaction = cResourceTransaction;
        }

        /// <summary>
        /// Add amazon virtual machine to the database.<br />
        /// Minimum requirement to meet is that there should be a way to present the virtual machine for the requested provider.
        /// </summary>
        /// <param name="input"><see cref="CloudAddVmDto"/></param>
        /// <returns><see cref="AmazonVirtualMachineDto"/></returns>
        /// <response code="200">Amazon virtual machine has been added successfully.</response>
        [ValidateModel]
        [Audit("AmazonVirtualMachines", "AddAmazonVirtualMachine", "", "input.DisplayName")]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddAmazonVirtualMachine(CloudAddVmDto input)
        {
            var template = osCloudTemplatesTransaction.GetCloudOsTemplateDetails(input.OsTemplateId);
            if (template == null || template.CloudOsTemplateId == 0)
                return ReturnStatus(HttpStatusCode.NotFound, new StatusDto { ErrorCode = "amazon-os-template-not-found", ErrorDesc = "The OS template was not found." });
            var role = (template.ServerRoleId > 0 ? serversTransaction.GetServerRoleDetails(template.ServerRoleId) : serversTransaction.GetServerRoleDetails(template.ServerId, template.RoleId));
            if (role?.AmazonServerRoleSettings == null)
                return ReturnStatus(HttpStatusCode.BadRequest, new StatusDto { ErrorCode = "amazon-role-not-found", ErrorDesc = "The OS template's server has no Amazon role." });

            // the machine is made in the account and region of the template's Amazon role, from its image
            input.ApiUserId = ApiUserId;
            input.MultiInstance_AccessKeyId = role.AmazonServerRoleSettings.AccessKeyId;
            input.MultiInstance_SecretAccessKey = role.AmazonServerRoleSettings.SecretAccessKey;
            input.MultiInstance_AccessKeyInfo = UserEmail();
            input.MultiInstance_InstanceId = Guid.NewGuid();
            input.MultiInstance_AllocationSecurityPool = template.IaasRefId;
            input.CloudRegionId = string.IsNullOrEmpty(input.Region) ? role.AmazonServerRoleSettings.Region : input.Region;
            input.ResourceDefaultName = input.DisplayName;
            input.VMInstanceType = input.InstanceType;
            input.CResourceTypeSerialized = JsonConvert.SerializeObject(new { template.ServerId, role.ServerRoleId, OsTemplateId = template.CloudOsTemplateId, OsTemplate = template.DisplayName });
            var result = amazonVirtualMachinesTransaction.AddAmazonVirtualMachine(input, role);
            if (!result.NewVm)
                return ReturnStatus(result.Error?.StatusCode ?? HttpStatusCode.InternalServerError, result);

            result.VirtualMachineId = serversTransaction.VMTransaction.FetchAllVirtualMachines(new CloudVirtualMachineSearchDto { DisplayName = input.DisplayName, ExactNameMatch = true, PageSize = int.MaxValue })
                .VirtualMachines.Where(vm => vm.CloudId == result.CloudId).Select(vm => vm.VirtualMachineId).FirstOrDefault();
            result.Error = null;
            result.IsSuccess = true;
            return ReturnStatus(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Update amazon virtual machine<br />
        /// Minimum requirement to meet is that there should be a way to present the virtual machine for the requested provider and all provider task should be executed.
        /// </summary>
        /// <param name="virtualMachineId">Virtual machine ID</param>
        /// <param name="input"><see cref="CloudAddVmDto"/></param>
        /// <returns><see cref="AmazonVirtualMachineDto"/></returns>
        /// <response code="200">Amazon virtual machine has been updated successfully.</response>
        [ValidateModel]
        [Audit("AmazonVirtualMachines", "UpdateAmazonVirtualMachine", "", "input.DisplayName")]
        [HttpPut]
        [Route("{virtualMachineId:int:min(1)}")]
        public HttpResponseMessage UpdateAmazonVirtualMachine(int virtualMachineId, CloudAddVmDto input)
        {
            // This PUT shares its template with the GET and DELETE actions, and only the HTTP verb
            // selects which action runs, so the verb attribute must stay as is.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            input.VirtualMachineId = virtualMachineId;
            input.CloudMachineId = vm.CloudId;
            input.ResourceDefaultName = input.DisplayName;
            input.VmResourceName = input.DisplayName;
            input.VMInstanceType = input.InstanceType;
            input.MultiInstance_AccessKeyInfo = vm.ApplicationUserEmail;
            var result = amazonVirtualMachinesTransaction.UpdateAmazonVirtualMachine(settings.AccessKeyId, settings.SecretAccessKey, vm.Region, input);
            return ReturnStatus(result.Error?.StatusCode ?? HttpStatusCode.OK, result);
        }

        /// <summary>
        ///    Get Amazon Virtual Machine Details.<br />
        /// </summary>
        /// <param name="virtualMachineId"> Virtual Machine Id</param>
        /// <returns><see cref="AmazonVirtualMachineDto"/></returns>
        /// <response code="200">Amazon Virtual Machine details are returned successfully</response>
        /// <response code="404">Requested Virtual Machine does not found.</response>
        /// <response code="400">Amazon Virtual Machine details returned<br />errorCodes:<br />MS101 - Problem while getting information from the virtual machine provider.<br />MS10101 - Problem in retrieving machine state for AWS</response>
        [Route("{virtualMachineId:int:min(1)}", Name = "GetAmazonVirtualMachineDetails")]
        [HttpGet]
        public HttpResponseMessage GetAmazonVmDetails(int virtualMachineId)
        {
            // The route name GetAmazonVirtualMachineDetails lets links be built by name, so
            // renaming it breaks any link generation that refers to it.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            return vm == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, vm);
        }

        /// <summary>
        /// Deletes the amazon vm.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>

        [Audit("AmazonVirtualMachines", "DeleteAmazonVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteAmazonVirtualMachine(int virtualMachineId)
        {
            // The int and min(1) constraints mean that an id of zero, a negative id or a
            // non-numeric id matches no route and never reaches this action.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            var status = amazonVirtualMachinesTransaction.DeleteAmazonVirtualMachine(settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm);
            if (status.IsSuccess)
            {
                // the instance is terminated: the panel's record of it is archived (no longer listed)
                serversTransaction.VMTransaction.UpdateVm(new DTO.VmUpdateDto { CloudMachineGuid = vm.VirtualMachineGuid, DefaultName = vm.DisplayName, Username = vm.OsAdminName, IsActive = false, IsArchived = true });
            }
            return Answer(status);
        }

        /// <summary>
        /// List amazon virtual machines.
        /// </summary>
        /// <param name="searchDto">The search dto.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListAmazonVirtualMachines([FromUri] CloudVirtualMachineSearchDto searchDto)
        {
            // FromUri binds the search criteria from the query string, because a GET request
            // carries no body to bind from.
            searchDto = searchDto ?? new CloudVirtualMachineSearchDto();
            searchDto.ProviderName = string.IsNullOrEmpty(searchDto.ProviderName) ? CVmTypes.Amazon : searchDto.ProviderName;
            return ReturnStatus(HttpStatusCode.OK, amazonVirtualMachinesTransaction.GetAllAmazonVirtualMachines(searchDto));
        }

        /// <summary>
        /// List amazon snap shots.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>
        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [HttpGet]
        public HttpResponseMessage ListAmazonSnapShots(int virtualMachineId)
        {
            // This GET and TakeAmazonSnapShot use the same template and are told apart only by the
            // verb.
            return ReturnStatus(HttpStatusCode.OK, amazonVirtualMachinesTransaction.ListAmazonSnapShots(virtualMachineId));
        }

        /// <summary>
        /// Take amazon snap shot
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <param name="snapshot"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [Audit("AmazonVirtualMachines", "TakeAmazonSnapShot", "", "input.VirtualMachineName")]
        [HttpPut]
        public HttpResponseMessage TakeAmazonSnapShot(int virtualMachineId, CloudSnapShotDetailDto snapshot)
        {
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            snapshot.VirtualMachineId = virtualMachineId;
            snapshot.ApiUserId = ApiUserId;
            snapshot.CloudId = vm.CloudId;
            snapshot.ApplicationUserName = vm.ApplicationUserName;
            snapshot.ApplicationUserEmail = vm.ApplicationUserEmail;
            return Answer(amazonVirtualMachinesTransaction.TakeAmazonSnapShot(snapshot, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm.CloudId));
        }

        /// <summary>
        /// Apply amazon snap shot.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <param name="snapshot">The snapshot details.</param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapShotId}")]
        [Audit("AmazonVirtualMachines", "ApplyAmazonSnapShot", "", "input.VirtualMachineName")]
        [HttpPut]
        public HttpResponseMessage ApplyAmazonSnapShot(int virtualMachineId, CloudSnapShotDetailDto snapshot)
        {
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            int.TryParse(System.Convert.ToString(RequestContext.RouteData.Values["snapShotId"]), out int snapShotId);
            var applied = amazonVirtualMachinesTransaction.GetAmazonSnapShotDetail(snapShotId);
            if (settings == null || applied == null || applied.VirtualMachineId != virtualMachineId)
                return ReturnStatus(HttpStatusCode.NotFound);
            return Answer(amazonVirtualMachinesTransaction.ApplyAmazonSnapShot(applied, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm.CloudId));
        }
        /// <summary>
        ///  GetAmazonSnapShotDetail
        /// </summary>
        /// <param name="snapShotId"></param>
        /// <returns></returns>
        /// 
        [ValidateModel]
        [Audit("AmazonVirtualMachines", "GetAmazonSnapShotDetail", "", "input.VirtualMachineName")]
        [HttpGet]
        [Route("snapshots/{snapShotId:int:min(1)}")]
        public HttpResponseMessage GetAmazonSnapShotDetail(int snapShotId)
        {
            // The literal "snapshots" segment cannot collide with the
            // "{virtualMachineId:int:min(1)}" routes because it is not an integer, so this GET
            // resolves to this action rather than to GetAmazonVmDetails.
            var snapShot = amazonVirtualMachinesTransaction.GetAmazonSnapShotDetail(snapShotId);
            return snapShot == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, snapShot);
        }
        /// <summary>
        /// Delete amazon snap shot.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <param name="snapshotId">The snapshot identifier.</param>
        /// <returns></returns>
        [Audit("AmazonVirtualMachines", "DeleteAmazonSnapShot", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapshotId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteAmazonSnapShot(int virtualMachineId, int snapshotId)
        {
            // Both the machine id and the snapshot id must be integers of at least 1 for this
            // route to match.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            var snapShot = amazonVirtualMachinesTransaction.GetAmazonSnapShotDetail(snapshotId);
            if (settings == null || snapShot == null || snapShot.VirtualMachineId != virtualMachineId)
                return ReturnStatus(HttpStatusCode.NotFound);
            return Answer(amazonVirtualMachinesTransaction.DeleteAmazonSnapShot(settings.AccessKeyId, settings.SecretAccessKey, vm.Region, snapshotId, ApiUserId));
        }

        /// <summary>
        /// Start amazon virutal machine.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>
        [Audit("AmazonVirtualMachines", "StartAmazonVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/start")]
        [HttpPut]
        public HttpResponseMessage StartAmazonVirtualMachine(int virtualMachineId)
        {
            // Start, reboot and shutdown each use a separate literal path segment under the same
            // machine id, so adding another action needs its own segment or its own verb.
            return Power(virtualMachineId, amazonVirtualMachinesTransaction.StartAmazonVirtualMachine);
        }

        /// <summary>
        /// Reboots the amazon virtual machine.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>
        [Audit("AmazonVirtualMachines", "RebootAmazonVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/reboot")]
        [HttpPut]
        public HttpResponseMessage RebootAmazonVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, amazonVirtualMachinesTransaction.RestartAmazonVirtualMachine);
        }

        /// <summary>
        /// shutdown amazon virtual machine.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>
        [Audit("AmazonVirtualMachines", "ShutdownAmazonVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/shutdown")]
        [HttpPut]
        public HttpResponseMessage ShutdownAmazonVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, amazonVirtualMachinesTransaction.ShutDownAmazonVirtualMachine);
        }

        /// <summary>
        /// TransferAmazonVirtualMachine
        /// </summary>
        /// <param name="virtualMachineId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("AmazonVirtualMachines", "TransferAmazonVirtualMachine", "virtualMachineId", "")]
        [Route("{virtualMachineId:int:min(1)}/transfer")]
        [HttpPut]
        public HttpResponseMessage TransferAmazonVirtualMachine(int virtualMachineId, TransferCloudVmDto input)
        {
            // ValidateModel runs before this body, so an input that fails validation never reaches
            // this action.
            input.VirtualMachineId = virtualMachineId;
            input.ApiUserId = ApiUserId;
            var vm = amazonVirtualMachinesTransaction.TransferAmazonVirtualMachine(input);
            return vm == null ? ReturnStatus(HttpStatusCode.NotFound) : ReturnStatus(HttpStatusCode.OK, vm);
        }

        /// <summary>
        /// Gets the amazon virtual machine current state.
        /// </summary>
        /// <param name="virtualMachineId">The virtual machine identifier.</param>
        /// <returns></returns>
        [Route("{virtualMachineId:int:min(1)}/state", Name = "GetAmazonVirtualMachineCurrentState")]
        [HttpGet]
        public HttpResponseMessage GetAmazonVirtualMachineCurrentState(int virtualMachineId)
        {
            // The route name GetAmazonVirtualMachineCurrentState lets links be built by name, so
            // renaming it breaks any link generation that refers to it.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            return Answer(amazonVirtualMachinesTransaction.GetAmazonVmCurrentState(virtualMachineId, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm.CloudId));
        }

        /// <summary>
        /// Cloud machine Fetch Password
        /// </summary>
        /// <param name="virtualMachineId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{virtualMachineId:int:min(1)}/fetchpassword", Name = "FetchAmazonMachinePassword")]
        [HttpPut]
        public HttpResponseMessage FetchAmazonMachinePassword(int virtualMachineId, FetchCloudMachinePasswordDto input)
        {
            // The route name FetchAmazonMachinePassword lets links be built by name, so renaming
            // it breaks any link generation that refers to it.
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            input = input ?? new FetchCloudMachinePasswordDto();
            input.MachineId = virtualMachineId;
            input.CloudId = vm.CloudId;
            var result = amazonVirtualMachinesTransaction.FetchMachinePassword(virtualMachineId, vm.VirtualMachineGuid, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, input);
            return ReturnStatus(result.ResultStatus.IsSuccess ? HttpStatusCode.OK : result.ResultStatus.HttpStatus, result);
        }

        /// <summary>
        /// Powers the machine (start, shut down, restart) in its role's account, from the state it
        /// was last seen in.
        /// </summary>
        private HttpResponseMessage Power(int virtualMachineId, Func<int, string, string, string, string, string, StatusDto> action)
        {
            var vm = amazonVirtualMachinesTransaction.GetAmazonVmDetails(virtualMachineId);
            var settings = AmazonSettings(vm);
            if (settings == null)
                return ReturnStatus(HttpStatusCode.NotFound);
            return Answer(action(virtualMachineId, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm.CloudId, vm.VmStatus ?? string.Empty));
        }

        /// <summary>
        /// The Amazon account of the machine's role; null when there is no such machine or role.
        /// </summary>
        private AmazonServerRole AmazonSettings(CloudVirtualMachineDto vm)
        {
            return vm == null ? null : serversTransaction.GetServerRoleDetails(vm.ServerRoleId)?.AmazonServerRoleSettings;
        }

        /// <summary>
        /// The signed-in user's email address, where alerts about the Amazon account go.
        /// </summary>
        private string UserEmail()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<User>().GetById(ApiUserId)?.EmailAddress;
            }
        }

        private HttpResponseMessage Answer<T>(T result) where T : StatusDto
        {
            return ReturnStatus(result.IsSuccess ? HttpStatusCode.OK : result.HttpStatus == 0 ? HttpStatusCode.InternalServerError : result.HttpStatus, result);
        }
    }
}
