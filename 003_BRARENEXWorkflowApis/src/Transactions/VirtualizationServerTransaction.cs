using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.IO.VirtualizationIO;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The virtual machines of the Hyper-V/VMware servers: each is a row of the panel and a machine
    /// the server's virtualization agent made; the IP pools' addresses they hold, their snapshots,
    /// and what the agent tells of the server itself (switches, data stores, folders, machines).
    /// </summary>
    public class VirtualizationServerTransaction : TransactionBase, IVirtualizationServerTransaction
    {
        #region Fields

        private const string PublicIp = "Public";
        private const string PrivateIp = "Private";
        private const string StaticIPv4 = "StaticIPv4";
        private const int HostRoleId = 1;

        private IEndpointsTransaction _endpoints;

        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.VirtualizationProfile>()).CreateMapper();

        /// <summary>
        /// The endpoints of the servers' agents; an EndpointsTransaction unless one is given.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        #endregion

        #region Server

        public StatusDto CheckConnection(VirtualizationServerDto serverDto)
        {
            var status = Endpoint(serverDto).CheckConnection(Mapper.Map<VirtualizationServerPDto>(serverDto));
            return new StatusDto { IsSuccess = status != null && status.IsSucceed, Message = status?.StatusMessage };
        }

        public VirtualSwitchListDto ListVirtualSwitches(VirtualizationServerDto serverDto)
        {
            return Mapper.Map<VirtualSwitchListDto>(Endpoint(serverDto).ListVirtualSwitches(Mapper.Map<VirtualizationServerPDto>(serverDto)));
        }

        public DataStoreListDto ListDataStores(VirtualizationServerDto serverDto)
        {
            return Mapper.Map<DataStoreListDto>(Endpoint(serverDto).ListDataStores(Mapper.Map<VirtualizationServerPDto>(serverDto)));
        }

        public SystemVirtualMachinesDto ListSystemVirtualMachines(VirtualizationServerDto virtualizationServerDto)
        {
            var machines = Endpoint(virtualizationServerDto).ListVirtualMachines(Mapper.Map<VirtualizationServerPDto>(virtualizationServerDto));
            return new SystemVirtualMachinesDto
            {
                IsSuccess = machines != null,
                VirtualMachines = (machines?.VirtualMachines ?? new List<VirtualMachinePDto>()).Select(Mapper.Map<VirtualMachineSettingsDto>).ToList()
            };
        }

        public VirtualMachineDto GetSystemVirtualMachineDetails(string virtualMachineGuid, VirtualizationServerDto virtualizationServerDto)
        {
            var settings = Endpoint(virtualizationServerDto).GetVMSettings(new VirtualMachinePDto { VirtualMachineGuid = virtualMachineGuid });
            if (settings == null)
                return new VirtualMachineDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var details = Mapper.Map<VirtualMachineDto>(settings);
            details.ServerId = virtualizationServerDto.ServerId;
            details.IsSuccess = true;
            return details;
        }

        public FileFoldersDto GetRootDatastores(string serverIp, int serverRoleId, int serverId = 0)
        {
            var endpoint = serverId > 0 ? Endpoints.GetVirtualizationEndpoint(serverId) : Endpoints.GetVirtualizationEndpoint(serverIp);
            return Folders(endpoint.GetRootFolders(new VirtualMachinePDto()));
        }

        public FileFoldersDto GetSubFoldersStructure(int serverRoleId, FileFolderSearchDto fileFolderDto)
        {
            var endpoint = fileFolderDto.ServerId > 0 ? Endpoints.GetVirtualizationEndpoint(fileFolderDto.ServerId) : Endpoints.GetVirtualizationEndpoint(fileFolderDto.Ip);
            return Folders(endpoint.GetSubFolderStructure(new VirtualMachinePDto(), new FileFolderPDto { FullPath = fileFolderDto.BasePath, ObjectType = "Folder" }));
        }

        /// <summary>
        /// The disk of an OS template (its VHD path unless another path is given), as the agent of
        /// the template's server reads it.
        /// </summary>
        public VHDDetailsDto GetInspectDisk(int osTemplateId, string vhdPath = "")
        {
            VmOsTemplate template;
            using (var scope = new UnitOfWorkScope())
            {
                template = scope.Repository<VmOsTemplate>().GetById(osTemplateId);
            }
            if (template == null)
                return new VHDDetailsDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.OsTemplateNotFound, ErrorDesc = Messages.OsTemplateNotFound };
            var path = string.IsNullOrEmpty(vhdPath) ? template.VhdPath : vhdPath;
            var details = Endpoints.GetVirtualizationEndpoint(template.ServerId).GetVhdDetails(new VirtualMachinePDto { VirtualHardDrivePath = path });
            if (details == null)
                return new VHDDetailsDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualDiskNotFound, VHDPath = path };
            var result = Mapper.Map<VHDDetailsDto>(details);
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// The size in GB of the machine's disk, as the agent of the server at serverIp reads it.
        /// </summary>
        public double GetVmDiskUsage(string virtualizationServerType, string vmName, string vmRootPath, string vhdPath, string serverIp, VirtualizationServerRole virServerRoleSettings = null)
        {
            var details = Endpoints.GetVirtualizationEndpoint(serverIp).GetVhdDetails(new VirtualMachinePDto { Name = vmName, VirtualHardDrivePath = vhdPath });
            return details == null ? 0 : details.FileSize / (1024d * 1024 * 1024);
        }

        /// <summary>
        /// The machines' traffic, as the server's IO agent parses it from the bandwidth logs the
        /// role's settings name.
        /// </summary>
        public VpsBandwidthUsageReocordsListDto GetVirtualizationBandwidthUsage(int serverId, VirtualizationServerRole virtualizationServerRole)
        {
            var records = Endpoints.GetIOEndpoint(serverId).ParseForUsedBandwidth(new VirtualizationServerBandwidthSettingsPDto
            {
                BandwidthParserPath = virtualizationServerRole.BandwidthParserPath,
                BandwidthLogFolder = virtualizationServerRole.BandwidthLogFolder,
                BandwidthReportFolder = virtualizationServerRole.BandwidthReportFolder,
                BandwidthLatestLogsOnly = true
            });
            return new VpsBandwidthUsageReocordsListDto
            {
                IsSuccess = records != null,
                VpsBandwidthRecords = (records?.VpsBandwidthRecords ?? new List<VpsBandwidthUsageRecordPDto>()).Select(Mapper.Map<VpsBandwidthUsageRecordDto>).ToList()
            };
        }

        public bool CheckVirtualMachineExists(string vmName, int serverId)
        {
            return Machines(x => x.ServerId == serverId && string.Equals(x.DisplayName, vmName, StringComparison.OrdinalIgnoreCase)).Any();
        }

        #endregion

        #region Virtual machines

        /// <summary>
        /// Stores the machine, has the agent make it from the OS template's disk and gives it the
        /// addresses asked for from the server's pools; it is deleted again when they have too few.
        /// A name the server's machines have already is refused before anything is stored.
        /// </summary>
        public VmAddUpdateResultDto AddVirtualMachine(AddVmDto virtualMachineDetails, ServerRoleDto serverRoleSettings, bool onPremises, bool internalNetworkEnabled)
        {
            if (CheckVirtualMachineExists(virtualMachineDetails.DisplayName, virtualMachineDetails.ServerId))
                return new VmAddUpdateResultDto { IsSuccess = false, HttpStatus = HttpStatusCode.Conflict, Message = Messages.VirtualMachineExists, ErrorDesc = Messages.VirtualMachineExists };
            VmOsTemplate template;
            VirtualMachine vm;
            using (var scope = new UnitOfWorkScope())
            {
                // the IP licence check: refused when the owner's machines hold every static IPv4 address its plans give (a host has no plan)
                var owned = scope.Repository<VirtualMachine>().Where(x => x.OwnerId == virtualMachineDetails.OwnerId).Select(x => x.VirtualMachineId).ToList();
                var held = scope.Repository<IpAddress>().Where(x => owned.Contains(x.VirtualMachineId) && x.IsDeleted == 0).Count();
                if (scope.Repository<User>().GetById(virtualMachineDetails.OwnerId)?.RoleId != HostRoleId && !IsQuotaOk(new UnitOfWork(scope), virtualMachineDetails.OwnerId, StaticIPv4, (held + 1).ToString(), virtualMachineDetails.ApiUserId))
                    return new VmAddUpdateResultDto { IsSuccess = false, HttpStatus = HttpStatusCode.PreconditionFailed, Message = Messages.QuotaLimitReach, ErrorDesc = Messages.QuotaLimitReach };
                template = scope.Repository<VmOsTemplate>().GetById(virtualMachineDetails.OsTemplateId);
                if (template == null)
                    return new VmAddUpdateResultDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.OsTemplateNotFound, ErrorDesc = Messages.OsTemplateNotFound };
                vm = new VirtualMachine
                {
                    ServerId = virtualMachineDetails.ServerId,
                    OwnerId = virtualMachineDetails.OwnerId,
                    OwnerName = scope.Repository<User>().GetById(virtualMachineDetails.OwnerId)?.UserName,
                    CResourceId = virtualMachineDetails.CResourceId,
                    DisplayName = virtualMachineDetails.DisplayName,
                    Description = virtualMachineDetails.Description,
                    OsTemplateId = template.VmOsTemplateId,
                    OsTemplate = template.DisplayName,
                    OsAdminName = virtualMachineDetails.OsAdminName ?? template.AdminName,
                    OsAdminPassword = virtualMachineDetails.OsAdminPassword,
                    RamSize = virtualMachineDetails.RamSize,
                    HardDriveSize = virtualMachineDetails.HardDriveSize,
                    CpuCores = virtualMachineDetails.CpuCores,
                    PublicNetworkEnabled = virtualMachineDetails.PublicNetworkEnabled,
                    PrivateNetworkEnabled = virtualMachineDetails.PrivateNetworkEnabled,
                    ServerRoleId = virtualMachineDetails.ServerRoleId,
                    ProviderId = virtualMachineDetails.ProviderId,
                    SourceVhdPath = template.VhdPath,
                    IsWindows = template.IsWindows,
                    GenerationType = template.GenerationType,
                    OnPremises = onPremises,
                    VmStatus = VmStatuses.Creating,
                    AddedBy = virtualMachineDetails.ApiUserId
                };
                scope.Repository<VirtualMachine>().Insert(vm);
                scope.SaveChanges();
            }

            var created = Endpoints.GetVirtualizationEndpoint(vm.ServerId).CreateVirtualMachine(ToPDto(vm));
            if (created == null || !created.IsSucceed)
            {
                Edit(vm.VirtualMachineId, x => { x.VmStatus = VmStatuses.Failed; x.ErrorReason = created?.StatusMessage; });
                return new VmAddUpdateResultDto { IsSuccess = false, VirtualMachineId = vm.VirtualMachineId, HttpStatus = HttpStatusCode.ExpectationFailed, Message = created?.StatusMessage ?? Messages.Failure, ErrorDesc = created?.StatusMessage ?? Messages.Failure };
            }
            Edit(vm.VirtualMachineId, x => { x.VirtualMachineGuid = created.VirtualMachineGuid; x.VmStatus = created.VmStatus; });

            var assigned = AssignVmIpAddresses(new AssignVmIpAddressesDto
            {
                VirtualMachineId = vm.VirtualMachineId,
                ApiUserId = virtualMachineDetails.ApiUserId,
                NoOfPublicIpAddresses = virtualMachineDetails.IsAssignPublicIPAddress == true ? 1 : 0,
                NoOfPrivateIpAddresses = virtualMachineDetails.IsAssignPrivateIPAddress == true ? 1 : 0
            }, internalNetworkEnabled);
            if (!assigned.IsSuccess)
                DeleteVirtualMachine(serverRoleSettings, new VirtualMachineDto { VirtualMachineId = vm.VirtualMachineId });
            return new VmAddUpdateResultDto { IsSuccess = assigned.IsSuccess, VirtualMachineId = assigned.IsSuccess ? vm.VirtualMachineId : 0, HttpStatus = assigned.IsSuccess ? HttpStatusCode.Created : assigned.HttpStatus, Message = assigned.IsSuccess ? Messages.VirtualMachineAdded : assigned.Message, ErrorDesc = assigned.ErrorDesc };
        }

        /// <summary>
        /// Takes a machine the server already runs (found by its GUID) into the panel.
        /// </summary>
        public VmAddUpdateResultDto ImportVirtualMachine(ImportVmDto vmDetails, ServerRoleDto serverRoleSettings, bool onPremises, bool internalNetworkEnabled)
        {
            var settings = Endpoints.GetVirtualizationEndpoint(vmDetails.ServerId).GetVMSettings(new VirtualMachinePDto { VirtualMachineGuid = vmDetails.VirtualMachineGuid });
            if (settings == null)
                return new VmAddUpdateResultDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var vm = new VirtualMachine
            {
                ServerId = vmDetails.ServerId,
                OwnerId = vmDetails.OwnerId,
                CResourceId = vmDetails.CResourceId,
                VirtualMachineGuid = vmDetails.VirtualMachineGuid,
                DisplayName = vmDetails.DisplayName ?? settings.Name,
                Description = vmDetails.Description,
                OsAdminName = vmDetails.OsAdminName,
                OsAdminPassword = vmDetails.OsAdminPassword,
                RamSize = settings.RamSize,
                CpuCores = settings.CpuCores,
                HardDriveSize = settings.HardDriveSize,
                VirtualHardDrivePath = settings.VirtualHardDrivePath,
                ServerRoleId = vmDetails.ServerRoleId,
                OnPremises = onPremises,
                VmStatus = vmDetails.VmStatus ?? settings.VmStatus,
                AddedBy = vmDetails.ApiUserId
            };
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<VirtualMachine>().Insert(vm);
                scope.SaveChanges();
            }
            return new VmAddUpdateResultDto { IsSuccess = true, VirtualMachineId = vm.VirtualMachineId, HttpStatus = HttpStatusCode.Created, Message = Messages.VirtualMachineAdded };
        }

        /// <summary>
        /// Resizes the machine (memory, processors, disk) and renames it.
        /// </summary>
        public VmAddUpdateResultDto UpdateVirtualMachine(ServerRoleDto serverRoleSettings, UpdateVmDto virtualMachineDto)
        {
            var vm = Machine(virtualMachineDto.VirtualMachineId);
            if (vm == null)
                return new VmAddUpdateResultDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var resized = ToPDto(vm);
            resized.RamSize = virtualMachineDto.RamSize;
            resized.CpuCores = virtualMachineDto.CpuCores;
            resized.HardDriveSize = virtualMachineDto.HardDriveSize;
            var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).UpdateVirtualMachine(resized);
            if (status == null || !status.IsSucceed)
                return new VmAddUpdateResultDto { IsSuccess = false, VirtualMachineId = vm.VirtualMachineId, HttpStatus = HttpStatusCode.ExpectationFailed, Message = status?.StatusMessage ?? Messages.Failure, ErrorDesc = status?.StatusMessage ?? Messages.Failure };
            Edit(vm.VirtualMachineId, x =>
            {
                x.RamSize = virtualMachineDto.RamSize;
                x.CpuCores = virtualMachineDto.CpuCores;
                x.HardDriveSize = virtualMachineDto.HardDriveSize;
                x.DisplayName = virtualMachineDto.DisplayName ?? x.DisplayName;
                x.Description = virtualMachineDto.Description ?? x.Description;
                x.ModifiedBy = virtualMachineDto.ApiUserId;
            });
            return new VmAddUpdateResultDto { IsSuccess = true, VirtualMachineId = vm.VirtualMachineId, HttpStatus = HttpStatusCode.OK, Message = Messages.VirtualMachineUpdated };
        }

        public IEnumerable<ServerRoles> GetWhere(string propertyName, object value, int apiUserId)
        {
            var property = typeof(ServerRoles).GetProperty(propertyName);
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<ServerRoles>().GetAll().Where(r => Equals(property.GetValue(r), value)).ToList();
            }
        }

        public VirtualMachineDto GetVirtualMachineDetails(int virtualMachineId, bool thumbnail = false)
        {
            var vm = Machine(virtualMachineId);
            if (vm == null)
                return new VirtualMachineDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var details = Mapper.Map<VirtualMachineDto>(vm);
            var addresses = ListAllVmIpAddress(virtualMachineId);
            details.PublicIpAddresses = addresses.PublicIpAddresses;
            details.PrivateIpAddresses = addresses.PrivateIpAddresses;
            using (var scope = new UnitOfWorkScope())
            {
                details.ServerName = scope.Repository<Servers>().GetById(vm.ServerId)?.DisplayName;
                details.OwnerName = scope.Repository<User>().GetById(vm.OwnerId)?.UserName;
            }
            if (thumbnail)
                details.Thumbnail = GetVmThumbnailImage(details, 240, 320).Thumbnail;
            details.IsSuccess = true;
            return details;
        }

        /// <summary>
        /// Has the agent delete the machine, then gives its addresses back to the pools and drops
        /// its snapshots and its row.
        /// </summary>
        public StatusDto DeleteVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails)
        {
            var vm = Machine(vmDetails.VirtualMachineId);
            if (vm == null)
                return NotFound();
            var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).DeleteVirtualMachine(ToPDto(vm));
            if (status == null || !status.IsSucceed)
                return Failed(status?.StatusMessage);
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = scope.Repository<IpAddress>();
                foreach (var address in addresses.Where(x => x.VirtualMachineId == vm.VirtualMachineId).ToList())
                {
                    address.VirtualMachineId = 0;
                    address.VirtualMachineName = null;
                    addresses.Update(address);
                }
                var snapshots = scope.Repository<SnapShots>();
                foreach (var snapshot in snapshots.Where(x => x.VirtualMachineId == vm.VirtualMachineId).ToList())
                    snapshots.Delete(snapshot);
                scope.Repository<VirtualMachine>().Delete(vm);
                scope.SaveChanges();
            }
            return Done(Messages.VirtualMachineDeleted);
        }

        public VirtualMachinesDto GetAllVirtualMachines(VirtualMachineSearchDto searchDetails)
        {
            searchDetails.EnsureValidRange();
            // a cloud machine deleted at its cloud keeps its row, archived, and is no longer listed
            HashSet<int> archived;
            using (var scope = new UnitOfWorkScope())
                archived = new HashSet<int>(scope.Repository<CResourceVirtualMachine>().Where(c => c.IsArchived).Select(c => c.VirtualMachineId));
            var machines = Machines(x => !archived.Contains(x.VirtualMachineId) && (searchDetails.ServerId == 0 || x.ServerId == searchDetails.ServerId)
                    && (searchDetails.OwnerId == 0 || x.OwnerId == searchDetails.OwnerId)
                    && (string.IsNullOrEmpty(searchDetails.Status) || string.Equals(x.VmStatus, searchDetails.Status, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(searchDetails.DisplayName) || (searchDetails.ExactNameMatch
                        ? string.Equals(x.DisplayName, searchDetails.DisplayName, StringComparison.OrdinalIgnoreCase)
                        : (x.DisplayName ?? "").IndexOf(searchDetails.DisplayName, StringComparison.OrdinalIgnoreCase) >= 0)))
                .OrderBy(x => x.VirtualMachineId).ToList();
            var page = machines.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).Select(Mapper.Map<VirtualMachineDto>).ToList();
            // each machine with the name of its server, as its details show it
            using (var scope = new UnitOfWorkScope())
            {
                var servers = scope.Repository<Servers>().GetAll().ToDictionary(x => x.ServerId, x => x.DisplayName);
                page.ForEach(x => x.ServerName = servers.TryGetValue(x.ServerId, out var name) ? name : null);
            }
            return new VirtualMachinesDto
            {
                IsSuccess = true,
                TotalRecords = machines.Count,
                VirtualMachines = page
            };
        }

        public VirtualMachineDto TransferVirtualMachine(VirtualMachineDto virtualMachineDto)
        {
            if (Machine(virtualMachineDto.VirtualMachineId) == null)
                return new VirtualMachineDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            string ownerName;
            using (var scope = new UnitOfWorkScope())
                ownerName = scope.Repository<User>().GetById(virtualMachineDto.OwnerId)?.UserName;
            Edit(virtualMachineDto.VirtualMachineId, x => { x.OwnerId = virtualMachineDto.OwnerId; x.OwnerName = ownerName; x.CResourceId = virtualMachineDto.CResourceId; x.ModifiedBy = virtualMachineDto.ApiUserId; });
            return GetVirtualMachineDetails(virtualMachineDto.VirtualMachineId);
        }

        public StatusDto ChangeVmPassword(ChangeVmPasswordDto inputDto)
        {
            var vm = Machine(inputDto.VirtualMachineId);
            if (vm == null)
                return NotFound();
            if (!inputDto.OnlyUpdateDatabase)
            {
                var machine = ToPDto(vm);
                machine.OsAdminName = inputDto.OsAdminName ?? vm.OsAdminName;
                machine.OsAdminPassword = inputDto.OsAdminPassword;
                var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).ChangePassword(machine);
                if (status == null || !status.IsSucceed)
                    return Failed(status?.StatusMessage);
            }
            Edit(vm.VirtualMachineId, x => { x.OsAdminName = inputDto.OsAdminName ?? x.OsAdminName; x.OsAdminPassword = inputDto.OsAdminPassword; });
            return Done(Messages.Success);
        }

        public StatusDto UpdateVLanId(UpdateVLanDto vLanDto)
        {
            var vm = Machine(vLanDto.VirtualMachineId);
            if (vm == null)
                return NotFound();
            var machine = ToPDto(vm);
            machine.PublicVLanId = vLanDto.PublicVLanId;
            machine.PrivateVLanId = vLanDto.PrivateVLanId;
            var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).SetVLanId(machine);
            if (status == null || !status.IsSucceed)
                return Failed(status?.StatusMessage);
            Edit(vm.VirtualMachineId, x => { x.PublicVLanId = vLanDto.PublicVLanId; x.PrivateVLanId = vLanDto.PrivateVLanId; });
            return Done(Messages.Success);
        }

        public VirtualMachineStatusDto GetVmCurrentState(VirtualMachineDto virtualMachineDto)
        {
            var vm = Machine(virtualMachineDto.VirtualMachineId);
            if (vm == null)
                return new VirtualMachineStatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var state = Endpoints.GetVirtualizationEndpoint(vm.ServerId).GetVirtualMachineCurrentState(ToPDto(vm));
            if (state != null && state.State != vm.VmStatus)
                Edit(vm.VirtualMachineId, x => x.VmStatus = state.State);
            return new VirtualMachineStatusDto { IsSuccess = state != null, VirtualMachineStatus = state?.State ?? vm.VmStatus };
        }

        /// <summary>
        /// The administrator password the machine was given.
        /// </summary>
        public FetchMachinePasswordDto FetchMachinePassword(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails, FetchMachinePasswordDto passwordDto)
        {
            var vm = Machine(vmDetails.VirtualMachineId);
            if (vm == null)
                return new FetchMachinePasswordDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            passwordDto.MachineId = vm.VirtualMachineId;
            passwordDto.Password = vm.OsAdminPassword;
            passwordDto.IsSuccess = true;
            return passwordDto;
        }

        public VirtualMachineThumbnailDto GetVmThumbnailImage(VirtualMachineDto virtualMachineDto, int height, int width)
        {
            var vm = Machine(virtualMachineDto.VirtualMachineId);
            if (vm == null)
                return new VirtualMachineThumbnailDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var image = Endpoints.GetVirtualizationEndpoint(vm.ServerId).GetVmThumbnailImage(new VirtualMachineThumbnailInputPDto { VirtualMachineGuid = vm.VirtualMachineGuid, Height = height, Width = width });
            return new VirtualMachineThumbnailDto { IsSuccess = image != null, Thumbnail = image?.Thumbnail };
        }

        #endregion

        #region Provisioning servers

        /// <summary>
        /// Links the cloud machine to the provisioning server that manages it, with the endpoint registered
        /// for it; a machine linked to another server is left to it unless overwrite is asked.
        /// </summary>
        public StatusDto AssignProvisioningServer(Models.Servers.ManagedServersDto managedServer, bool overwrite)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().GetById(managedServer.VmDetails.VirtualMachineId);
                var cloud = scope.Repository<CResourceVirtualMachine>().FirstOrDefault(c => c.VirtualMachineId == managedServer.VmDetails.VirtualMachineId);
                if (vm == null || cloud == null)
                {
                    return NotFound();
                }
                if (!overwrite && vm.ServerId != 0 && vm.ServerId != managedServer.ProvisioningServerId)
                {
                    return Failed("The virtual machine is managed by another server.");
                }
                vm.ServerId = managedServer.ProvisioningServerId;
                vm.ServerName = managedServer.ProvisioningServerName;
                cloud.CloudEndpointId = managedServer.EndpointId;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Repository<CResourceVirtualMachine>().Update(cloud);
                scope.Commit();
            }
            return Done(Messages.Success);
        }

        #endregion

        #region Power

        public StatusDto StartVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails)
        {
            return Power(vmDetails.VirtualMachineId, (e, m) => e.StartVirtualMachine(m));
        }

        public StatusDto ShutDownVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails)
        {
            return Power(vmDetails.VirtualMachineId, (e, m) => e.ShutDownVirtualMachine(m));
        }

        public StatusDto RestartVirtualMachine(ServerRoleDto serverRoleSettings, VirtualMachineDto vmDetails)
        {
            return Power(vmDetails.VirtualMachineId, (e, m) => e.RestartVirtualMachine(m));
        }

        /// <summary>
        /// Enables or disables the user's mailboxes on the Exchange server (a Hyper-V package).
        /// </summary>
        public void UpdateMailbox(bool isActive, int mailboxSize, int archiveSize, int serverId, int userId)
        {
            UpdateUserMailboxes(isActive, serverId, userId);
        }

        public StatusDto PauseVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, (e, m) => e.PauseVirtualMachine(m));
        }

        public StatusDto ResumeVirtualMachine(int virtualMachineId)
        {
            return Power(virtualMachineId, (e, m) => e.ResumeVirtualMachine(m));
        }

        /// <summary>
        /// Starts the machines whose new status asks them to start.
        /// </summary>
        public StatusDto StartSechduledVirtualMachine()
        {
            return Scheduled(VmOperations.Start);
        }

        public StatusDto ShutDownSechduledVirtualMachine()
        {
            return Scheduled(VmOperations.Shutdown);
        }

        public StatusDto RestartSechduledVirtualMachine()
        {
            return Scheduled(VmOperations.Restart);
        }

        /// <summary>
        /// Runs the named power operation (start, shutdown, restart, pause, resume) on the machine.
        /// </summary>
        public StatusDto DoTransactionEx(string operationName, int virtualMachineId, VirtualizationServerRole virtualizationServerRoleSettings)
        {
            switch ((operationName ?? "").ToLowerInvariant())
            {
                case VmOperations.Start:
                    return Power(virtualMachineId, (e, m) => e.StartVirtualMachine(m));
                case VmOperations.Shutdown:
                    return Power(virtualMachineId, (e, m) => e.ShutDownVirtualMachine(m));
                case VmOperations.Restart:
                    return Power(virtualMachineId, (e, m) => e.RestartVirtualMachine(m));
                case VmOperations.Pause:
                    return Power(virtualMachineId, (e, m) => e.PauseVirtualMachine(m));
                case VmOperations.Resume:
                    return Power(virtualMachineId, (e, m) => e.ResumeVirtualMachine(m));
                default:
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.BadRequest, Message = Messages.VirtualMachineOperationUnknown, ErrorDesc = Messages.VirtualMachineOperationUnknown };
            }
        }

        #endregion

        #region IP addresses

        public VmIpAddressesDto ListAllVmIpAddress(int virtualMachineId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = scope.Repository<IpAddress>().Where(x => x.VirtualMachineId == virtualMachineId && x.IsDeleted == 0).ToList();
                return new VmIpAddressesDto
                {
                    IsSuccess = true,
                    PublicIpAddresses = addresses.Where(x => x.IpType == PublicIp).Select(Mapper.Map<IpAddressDto>).ToList(),
                    PrivateIpAddresses = addresses.Where(x => x.IpType == PrivateIp).Select(Mapper.Map<IpAddressDto>).ToList()
                };
            }
        }

        /// <summary>
        /// Takes the address off the machine and gives it back to its pool.
        /// </summary>
        public StatusDto DeleteVmAssignedIpAddress(int virtualMachineId, int ipAddressId)
        {
            var vm = Machine(virtualMachineId);
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = scope.Repository<IpAddress>();
                var address = addresses.FirstOrDefault(x => x.IpAddressId == ipAddressId && x.VirtualMachineId == virtualMachineId);
                if (vm == null || address == null)
                    return NotFound();
                var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).DeleteIpAddress(new VirtualizationServerPDto { ServerId = vm.ServerId },
                    new VmIpAddressesPDto { VirtualMachineGuid = vm.VirtualMachineGuid, IpAddresses = new List<VMIPAddressPDto> { ToPDto(address) } }, GuestOs(vm));
                if (status == null || !status.IsSucceed)
                    return Failed(status?.StatusMessage);
                address.VirtualMachineId = 0;
                address.VirtualMachineName = null;
                addresses.Update(address);
                scope.SaveChanges();
                return Done(Messages.IpAddressReleased);
            }
        }

        /// <summary>
        /// Gives the machine the number of public and private addresses asked for, each the first
        /// free one of its server's pool (of the addresses chosen, when their ids are given); none is
        /// given when a pool has too few.
        /// </summary>
        public StatusDto AssignVmIpAddresses(AssignVmIpAddressesDto assignVmIpAddressesModel, bool internalNetworkEnabled)
        {
            var vm = Machine(assignVmIpAddressesModel.VirtualMachineId);
            if (vm == null)
                return NotFound();
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = scope.Repository<IpAddress>();
                var chosen = assignVmIpAddressesModel.IpAddressList;
                var free = addresses.Where(x => x.ServerId == vm.ServerId && x.VirtualMachineId == 0 && x.IsDeleted == 0 && !x.IsBlocked && (chosen == null || chosen.Contains(x.IpAddressId))).OrderBy(x => x.IpAddressId).ToList();
                var publicIps = free.Where(x => x.IpType == PublicIp).Take(assignVmIpAddressesModel.NoOfPublicIpAddresses).ToList();
                var privateIps = free.Where(x => x.IpType == PrivateIp).Take(assignVmIpAddressesModel.NoOfPrivateIpAddresses).ToList();
                if (publicIps.Count < assignVmIpAddressesModel.NoOfPublicIpAddresses || privateIps.Count < assignVmIpAddressesModel.NoOfPrivateIpAddresses)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.PreconditionFailed, Message = Messages.IpAddressPoolEmpty, ErrorDesc = Messages.IpAddressPoolEmpty };
                var taken = publicIps.Concat(privateIps).ToList();
                if (taken.Count == 0)
                    return Done(Messages.Success);
                var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).AddIpAddress(new VirtualizationServerPDto { ServerId = vm.ServerId },
                    new VmIpAddressesPDto { VirtualMachineGuid = vm.VirtualMachineGuid, IpAddresses = taken.Select(ToPDto).ToList() }, GuestOs(vm));
                if (status == null || !status.IsSucceed)
                    return Failed(status?.StatusMessage);
                foreach (var address in taken)
                {
                    address.VirtualMachineId = vm.VirtualMachineId;
                    address.VirtualMachineName = vm.DisplayName;
                    addresses.Update(address);
                }
                scope.SaveChanges();
                return Done(Messages.IpAddressAssigned);
            }
        }

        #endregion

        #region Snapshots

        public SnapShotDetailDto TakeSnapShot(SnapShotDetailDto snapshot)
        {
            var vm = Machine(snapshot.VirtualMachineId);
            if (vm == null)
                return new SnapShotDetailDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
            var machine = ToPDto(vm);
            machine.SnapshotName = snapshot.SnapShotName;
            var taken = Endpoints.GetVirtualizationEndpoint(vm.ServerId).CreateVirtualMachineSnapshot(machine);
            if (taken == null)
                return new SnapShotDetailDto { IsSuccess = false, HttpStatus = HttpStatusCode.ExpectationFailed, Message = Messages.Failure, ErrorDesc = Messages.Failure };
            var row = new SnapShots
            {
                VirtualMachineId = vm.VirtualMachineId,
                SnapShotGUId = taken.SnapshotId,
                SnapShotName = taken.Name,
                Description = snapshot.Description,
                Dated = taken.Created,
                AddedBy = snapshot.ApiUserId
            };
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<SnapShots>().Insert(row);
                scope.SaveChanges();
            }
            Edit(vm.VirtualMachineId, x => x.NumberOfSnapshots++);
            var result = Mapper.Map<SnapShotDetailDto>(row);
            result.VirtualMachineName = vm.DisplayName;
            result.IsSuccess = true;
            return result;
        }

        public SnapShotDetailDto GetSnapShotDetail(int snapshotId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var row = scope.Repository<SnapShots>().GetById(snapshotId);
                if (row == null)
                    return new SnapShotDetailDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.SnapshotNotFound, ErrorDesc = Messages.SnapshotNotFound };
                var result = Mapper.Map<SnapShotDetailDto>(row);
                result.IsSuccess = true;
                return result;
            }
        }

        /// <summary>
        /// Takes the machine back to the snapshot.
        /// </summary>
        public StatusDto ApplySnapShot(SnapShotDetailDto snapshot)
        {
            var row = GetSnapShotDetail(snapshot.SnapShotId);
            var vm = Machine(row.VirtualMachineId);
            if (!row.IsSuccess || vm == null || row.VirtualMachineId != snapshot.VirtualMachineId)
                return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.SnapshotNotFound, ErrorDesc = Messages.SnapshotNotFound };
            var machine = ToPDto(vm);
            machine.SnapshotId = row.SnapShotGUId;
            var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).ApplyVirtualMachineSnapshot(machine);
            if (status == null || !status.IsSucceed)
                return Failed(status?.StatusMessage);
            // the snapshot brings back the machine's size too: the row takes it from the agent
            var settings = Endpoints.GetVirtualizationEndpoint(vm.ServerId).GetVMSettings(machine);
            Edit(vm.VirtualMachineId, x => { x.RamSize = settings?.RamSize ?? x.RamSize; x.CpuCores = settings?.CpuCores ?? x.CpuCores; x.HardDriveSize = settings?.HardDriveSize ?? x.HardDriveSize; });
            return Done(Messages.SnapshotApplied);
        }

        public StatusDto DeleteSnapShot(int virtualMachineId, int snapShotId, int apiUserId)
        {
            var vm = Machine(virtualMachineId);
            using (var scope = new UnitOfWorkScope())
            {
                var snapshots = scope.Repository<SnapShots>();
                var row = snapshots.FirstOrDefault(x => x.SnapShotId == snapShotId && x.VirtualMachineId == virtualMachineId);
                if (vm == null || row == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.SnapshotNotFound, ErrorDesc = Messages.SnapshotNotFound };
                var machine = ToPDto(vm);
                machine.SnapshotId = row.SnapShotGUId;
                var status = Endpoints.GetVirtualizationEndpoint(vm.ServerId).DeleteVirtualMachineSnapshot(machine);
                if (status == null || !status.IsSucceed)
                    return Failed(status?.StatusMessage);
                snapshots.Delete(row);
                scope.SaveChanges();
            }
            Edit(virtualMachineId, x => { x.NumberOfSnapshots = Math.Max(0, x.NumberOfSnapshots - 1); x.ModifiedBy = apiUserId; });
            return Done(Messages.SnapshotDeleted);
        }

        public SnapShotsDto ListSnapShots(int virtualMachineId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rows = scope.Repository<SnapShots>().Where(x => x.VirtualMachineId == virtualMachineId).OrderBy(x => x.Dated).ToList();
                return new SnapShotsDto { IsSuccess = true, TotalRecords = rows.Count, SnapShotList = rows.Select(Mapper.Map<SnapShotDetailDto>).ToList() };
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The agent of the server the DTO names, by its id or else by its address.
        /// </summary>
        private IVirtualizationEndpoint Endpoint(VirtualizationServerDto serverDto)
        {
            return serverDto.ServerId > 0 ? Endpoints.GetVirtualizationEndpoint(serverDto.ServerId) : Endpoints.GetVirtualizationEndpoint(serverDto.ServerIp);
        }

        private static VirtualMachine Machine(int virtualMachineId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<VirtualMachine>().GetById(virtualMachineId);
            }
        }

        private static List<VirtualMachine> Machines(Func<VirtualMachine, bool> predicate)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<VirtualMachine>().GetAll().Where(predicate).ToList();
            }
        }

        /// <summary>
        /// Changes the machine's row as told and writes it.
        /// </summary>
        private static void Edit(int virtualMachineId, Action<VirtualMachine> change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VirtualMachine>();
                var vm = repository.GetById(virtualMachineId);
                change(vm);
                repository.Update(vm);
                scope.SaveChanges();
            }
        }

        /// <summary>
        /// Has the agent run the power operation on the machine and keeps the status it answers.
        /// </summary>
        private StatusDto Power(int virtualMachineId, Func<IVirtualizationEndpoint, VirtualMachinePDto, VirtualMachineOperationsStatusPDto> operation)
        {
            var vm = Machine(virtualMachineId);
            if (vm == null)
                return NotFound();
            var status = operation(Endpoints.GetVirtualizationEndpoint(vm.ServerId), ToPDto(vm));
            if (status == null || !status.IsSucceed)
                return Failed(status?.StatusMessage);
            Edit(virtualMachineId, x => { x.VmStatus = status.VmStatus; x.NewStatus = null; });
            return Done(Messages.Success);
        }

        private StatusDto Scheduled(string operationName)
        {
            var failed = Machines(x => string.Equals(x.NewStatus, operationName, StringComparison.OrdinalIgnoreCase))
                .Select(vm => DoTransactionEx(operationName, vm.VirtualMachineId, null)).Count(status => !status.IsSuccess);
            return failed == 0 ? Done(Messages.Success) : Failed(Messages.Failure);
        }

        private static VirtualMachinePDto ToPDto(VirtualMachine vm)
        {
            return new VirtualMachinePDto
            {
                VirtualServerId = vm.ServerId,
                VirtualMachineGuid = vm.VirtualMachineGuid,
                Name = vm.DisplayName,
                RamSize = vm.RamSize,
                HardDriveSize = vm.HardDriveSize,
                CpuCores = vm.CpuCores,
                OsAdminName = vm.OsAdminName,
                OsAdminPassword = vm.OsAdminPassword,
                SourceVhdPath = vm.SourceVhdPath,
                VirtualHardDrivePath = vm.VirtualHardDrivePath,
                PublicVLanId = vm.PublicVLanId,
                PrivateVLanId = vm.PrivateVLanId,
                VmStatus = vm.VmStatus
            };
        }

        private static VMIPAddressPDto ToPDto(IpAddress address)
        {
            return new VMIPAddressPDto { IpAddress = address.IPAddress, SubnetMask = address.SubnetMask, Gateway = address.Gateway, IsPublic = address.IpType == PublicIp };
        }

        private static VirtualMachineGuestOS GuestOs(VirtualMachine vm)
        {
            return new VirtualMachineGuestOS { IsWindows = vm.IsWindows, OsAdminName = vm.OsAdminName, OsAdminPassword = vm.OsAdminPassword };
        }

        private FileFoldersDto Folders(FileFoldersPDto folders)
        {
            return new FileFoldersDto
            {
                IsSuccess = folders != null,
                SubFolderStructure = (folders?.SubFolderStructure ?? new List<FileFolderPDto>()).Select(Mapper.Map<FileFolderDto>).ToList()
            };
        }

        private static StatusDto Done(string message)
        {
            return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = message };
        }

        private static StatusDto Failed(string message)
        {
            return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.ExpectationFailed, Message = message ?? Messages.Failure, ErrorDesc = message ?? Messages.Failure };
        }

        private static StatusDto NotFound()
        {
            return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VirtualMachineNotFound, ErrorDesc = Messages.VirtualMachineNotFound };
        }

        #endregion

        #region Names

        /// <summary>
        /// The statuses the panel gives a machine before the agent tells its own.
        /// </summary>
        private static class VmStatuses
        {
            public const string Creating = "Creating";
            public const string Failed = "Failed";
        }

        /// <summary>
        /// The power operations by the names DoTransactionEx and the scheduled runs take.
        /// </summary>
        private static class VmOperations
        {
            public const string Start = "start";
            public const string Shutdown = "shutdown";
            public const string Restart = "restart";
            public const string Pause = "pause";
            public const string Resume = "resume";
        }

        #endregion
    }
}
