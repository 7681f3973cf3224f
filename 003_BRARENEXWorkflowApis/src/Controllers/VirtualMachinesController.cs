// Serves the routes of VirtualMachineController.cs that the panel's VM pages use (same paths, verbs and route
// names); password and thumbnail are not served. That file stays out of the
// build: it was written for execution media (XenServer/VCloud) and a message queue this program doesn't have.
// Each action here runs the machine's work in IVirtualizationServerTransaction.
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("virtualization/virtual-machines")]
    [ValidateRights]
    public class VirtualMachinesController : BaseController
    {
        #region Properties
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        #endregion

        #region Constructors
        public VirtualMachinesController(IVirtualizationServerTransaction virtualizationServerTransaction, IServersTransaction serversTransaction, IUserPermissionsTransaction userPermissionsTransaction)
        {
            _virtualizationServerTransaction = virtualizationServerTransaction;
            _serversTransaction = serversTransaction;
            _userPermissionsTransaction = userPermissionsTransaction;
        }
        #endregion

        #region Virtual machines APIs

        [Route("")]
        [HttpPost]
        [Audit("VirtualMachines", "AddVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddVirtualMachine(AddVmDto input)
        {
            if (input == null)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            var serverRole = _serversTransaction.GetServerRoleDetails(input.ServerRoleId);
            // a machine of the panel's own Hyper-V/VMware server (on premises); the internal network when its role names one
            return Response(_virtualizationServerTransaction.AddVirtualMachine(input, serverRole, true,
                !string.IsNullOrEmpty(serverRole?.VirtualizationRoleSettings?.InternalNetworkName)), HttpStatusCode.Created);
        }

        [Route("importvm")]
        [HttpPost]
        [Audit("VirtualMachines", "ImportVirtualMachine", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage ImportVirtualMachine(ImportVmDto input)
        {
            if (input == null)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(input.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            input.ApiUserId = ApiUserId;
            // a machine the panel's own Hyper-V/VMware server runs already (on premises), found there by its GUID
            return Response(_virtualizationServerTransaction.ImportVirtualMachine(input, null, true, false), HttpStatusCode.Created);
        }

        [Route("{virtualMachineId:int:min(1)}", Name = "GetVirtualMachineDetails")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineDetails(int virtualMachineId, bool thumbnail = false)
        {
            return Response(GetVirtualMachine(virtualMachineId, thumbnail));
        }

        [Route("{virtualMachineId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage DeleteVirtualMachine(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, _virtualizationServerTransaction.DeleteVirtualMachine);
        }

        [Route("{virtualMachineId:int:min(1)}")]
        [HttpPut]
        [Audit("VirtualMachines", "UpdateVirtualMachine", "", "input.DisplayName")]
        public HttpResponseMessage UpdateVirtualMachine(int virtualMachineId, UpdateVmDto input)
        {
            if (input == null)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            input.VirtualMachineId = virtualMachineId;
            input.ApiUserId = ApiUserId;
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.UpdateVirtualMachine(serverRole, input));
        }

        [Route("{virtualMachineId:int:min(1)}/vlan")]
        [HttpPut]
        [ValidateModel]
        [Audit("VirtualMachines", "UpdateVLan", "", "virtualMachineId")]
        public HttpResponseMessage UpdateVLan(int virtualMachineId, UpdateVLanDto vLanDto)
        {
            vLanDto = vLanDto ?? new UpdateVLanDto();
            vLanDto.VirtualMachineId = virtualMachineId;
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.UpdateVLanId(vLanDto));
        }

        [Route("{virtualMachineId:int:min(1)}/transfer")]
        [HttpPut]
        [ValidateModel]
        [Audit("VirtualMachines", "TransferVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage TransferVirtualMachine(int virtualMachineId, TransferVmDto input)
        {
            // the machine as it stands (its resource stays), under its new owner: the caller when none is named
            var vm = GetVirtualMachine(virtualMachineId);
            if (!vm.IsSuccess)
            {
                return Response(vm);
            }
            vm.OwnerId = input?.OwnerId > 0 ? input.OwnerId : ApiUserId;
            if (!HasRights(vm.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            vm.ApiUserId = ApiUserId;
            return Response(_virtualizationServerTransaction.TransferVirtualMachine(vm));
        }

        [HttpGet]
        [Route("")]
        public HttpResponseMessage ListVirtualMachines([FromUri] VirtualMachineSearchDto searchDto)
        {
            // the caller's own machines, or those of the owner it names and has rights over (every owner's for the host naming none)
            searchDto = searchDto ?? new VirtualMachineSearchDto();
            searchDto.OwnerId = searchDto.OwnerId > 0 ? searchDto.OwnerId : ConditionalApiUserId;
            if (!HasRights(searchDto.OwnerId))
                return Request.CreateErrorResponse(HttpStatusCode.Unauthorized, "Unauthorized");
            return Response(_virtualizationServerTransaction.GetAllVirtualMachines(searchDto));
        }

        [Route("{virtualMachineId:int:min(1)}/state", Name = "GetVirtualMachineCurrentState")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineCurrentState(int virtualMachineId)
        {
            var vm = GetVirtualMachine(virtualMachineId);
            return Response(vm.IsSuccess ? _virtualizationServerTransaction.GetVmCurrentState(vm) : vm);
        }

        [HttpGet]
        [Route("~/virtualization-server/{serverId:int:min(1)}/virtual-machines", Name = "SystemVirtualMachinesList")]
        public HttpResponseMessage SystemVirtualMachinesList(int serverId)
        {
            return Response(_virtualizationServerTransaction.ListSystemVirtualMachines(new VirtualizationServerDto { ServerId = serverId }));
        }

        [HttpGet]
        [Route("~/virtualization-server/{serverId:int:min(1)}/virtual-machines/{virtualMachineGuid}", Name = "GetSystemVirtualMachineSettings")]
        public HttpResponseMessage GetSystemVirtualMachineSettings(int serverId, string virtualMachineGuid)
        {
            return Response(_virtualizationServerTransaction.GetSystemVirtualMachineDetails(virtualMachineGuid, new VirtualizationServerDto { ServerId = serverId }));
        }

        #endregion

        #region Power APIs

        [Route("{virtualMachineId:int:min(1)}/start")]
        [HttpPut]
        [Audit("VirtualMachines", "StartVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage StartVirtualMachine(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, _virtualizationServerTransaction.StartVirtualMachine);
        }

        [Route("{virtualMachineId:int:min(1)}/pause")]
        [HttpPut]
        [Audit("VirtualMachines", "PauseVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage PauseVirtualMachine(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.PauseVirtualMachine(virtualMachineId));
        }

        [Route("{virtualMachineId:int:min(1)}/reboot")]
        [HttpPut]
        [Audit("VirtualMachines", "RebootVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage RebootVirtualMachine(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, _virtualizationServerTransaction.RestartVirtualMachine);
        }

        [Route("{virtualMachineId:int:min(1)}/shutdown")]
        [HttpPut]
        [Audit("VirtualMachines", "ShutdownVirtualMachine", "virtualMachineId", "")]
        public HttpResponseMessage ShutdownVirtualMachine(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, _virtualizationServerTransaction.ShutDownVirtualMachine);
        }

        #endregion

        #region Snapshots APIs

        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [HttpGet]
        public HttpResponseMessage GetAllSnapShots(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.ListSnapShots(virtualMachineId));
        }

        [Route("{virtualMachineId:int:min(1)}/snapshots")]
        [HttpPut]
        [Audit("VirtualMachines", "TakeSnapShot", "virtualMachineId", "")]
        public HttpResponseMessage TakeSnapShot(int virtualMachineId, SnapShotDetailDto snapshot)
        {
            snapshot = snapshot ?? new SnapShotDetailDto();
            snapshot.VirtualMachineId = virtualMachineId;
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.TakeSnapShot(snapshot));
        }

        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapShotId}")]
        [HttpPut]
        [Audit("VirtualMachines", "ApplySnapShot", "virtualMachineId", "")]
        public HttpResponseMessage ApplySnapShot(int virtualMachineId, int snapShotId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.ApplySnapShot(new SnapShotDetailDto { VirtualMachineId = virtualMachineId, SnapShotId = snapShotId }));
        }

        [Route("snapshots/{snapShotId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetSnapShotDetail(int snapShotId)
        {
            // the snapshot's machine is the one whose owner's rights the caller must have
            var snapshot = _virtualizationServerTransaction.GetSnapShotDetail(snapShotId);
            return snapshot.IsSuccess ? WithServerRole(snapshot.VirtualMachineId, (serverRole, vm) => snapshot) : Response(snapshot);
        }

        [Route("{virtualMachineId:int:min(1)}/snapshots/{snapshotId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteSnapShot", "virtualMachineId", "")]
        public HttpResponseMessage DeleteSnapShot(int virtualMachineId, int snapshotId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.DeleteSnapShot(virtualMachineId, snapshotId, ApiUserId));
        }

        #endregion

        #region IP addresses APIs

        [Route("{virtualMachineId:int:min(1)}/ip-addresses")]
        [HttpGet]
        public HttpResponseMessage GetVirtualMachineIpAddresses(int virtualMachineId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.ListAllVmIpAddress(virtualMachineId));
        }

        [Route("{virtualMachineId:int:min(1)}/ip-addresses/{ipAddressId:int:min(1)}")]
        [HttpDelete]
        [Audit("VirtualMachines", "DeleteVmAssignedIpAddress", "virtualMachineId", "")]
        public HttpResponseMessage DeleteVmAssignedIpAddress(int virtualMachineId, int ipAddressId)
        {
            return WithServerRole(virtualMachineId, (serverRole, vm) => _virtualizationServerTransaction.DeleteVmAssignedIpAddress(virtualMachineId, ipAddressId));
        }

        [Route("{virtualMachineId:int:min(1)}/ip-addresses")]
        [HttpPut]
        [ValidateModel]
        [Audit("VirtualMachines", "AssignVmIpAddresses", "virtualMachineId", "")]
        public HttpResponseMessage AssignVmIpAddresses(int virtualMachineId, AssignVmIpAddressesDto assignVmIpAddressesDto)
        {
            var vm = GetVirtualMachine(virtualMachineId);
            if (!vm.IsSuccess)
            {
                return Response(vm);
            }
            assignVmIpAddressesDto = assignVmIpAddressesDto ?? new AssignVmIpAddressesDto();
            assignVmIpAddressesDto.VirtualMachineId = virtualMachineId;
            assignVmIpAddressesDto.ApiUserId = ApiUserId;
            var serverRole = _serversTransaction.GetServerRoleDetails(vm.ServerRoleId);
            return Response(_virtualizationServerTransaction.AssignVmIpAddresses(assignVmIpAddressesDto,
                !string.IsNullOrEmpty(serverRole?.VirtualizationRoleSettings?.InternalNetworkName)));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs the operation on the machine with the settings of its server's role; a machine that is not there is not found,
        /// one of an owner the caller has no rights over is refused (GetVirtualMachine).
        /// </summary>
        private HttpResponseMessage WithServerRole(int virtualMachineId, Func<ServerRoleDto, VirtualMachineDto, StatusDto> operation)
        {
            var vm = GetVirtualMachine(virtualMachineId);
            return Response(vm.IsSuccess ? operation(_serversTransaction.GetServerRoleDetails(vm.ServerRoleId), vm) : vm);
        }

        /// <summary>
        /// The machine's details when the caller has rights over its owner; refused (Unauthorized) when it has not.
        /// </summary>
        private VirtualMachineDto GetVirtualMachine(int virtualMachineId, bool thumbnail = false)
        {
            var vm = _virtualizationServerTransaction.GetVirtualMachineDetails(virtualMachineId, thumbnail);
            return !vm.IsSuccess || HasRights(vm.OwnerId) ? vm : new VirtualMachineDto { IsSuccess = false, HttpStatus = HttpStatusCode.Unauthorized, Message = "Unauthorized" };
        }

        /// <summary>
        /// Whether the caller may act for the owner: itself, or the host or reseller above it.
        /// </summary>
        private bool HasRights(int ownerId)
        {
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermissionsTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        #endregion
    }
}
