using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.DTO;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The cloud virtual machines as the panel keeps them: a machine row (VirtualMachine) with its
    /// cloud side (CResourceVirtualMachine: the instance's guid, region and id, addresses and type).
    /// The state kept is the cloud's (AmazonVmStatus), as it was last told or asked.
    /// </summary>
    public class VMTransaction : TransactionBase, IVMTransaction
    {
        #region Records

        public int CreateVm(CResource resource)
        {
            var cloud = resource.VirtualMachine;
            // the resource type serialized names the server, role and template the machine is made of
            var type = string.IsNullOrEmpty(resource.CResourceTypeSerialized) ? new JObject() : JObject.Parse(resource.CResourceTypeSerialized);
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().Insert(new VirtualMachine
                {
                    DisplayName = resource.DefaultName,
                    OsAdminPassword = resource.DefaultPassword,
                    OwnerId = resource.ApplicationUserId,
                    AddedBy = resource.ApplicationUserId,
                    ServerId = (int?)type["ServerId"] ?? 0,
                    ServerRoleId = (int?)type["ServerRoleId"] ?? 0,
                    OsTemplateId = (int?)type["OsTemplateId"] ?? 0,
                    OsTemplate = (string)type["OsTemplate"],
                    ProviderName = cloud.CVmTypes,
                    VirtualMachineGuid = cloud.CloudMachineGuid,
                    VmStatus = AmazonVmStatus.Pending
                });
                cloud.VirtualMachineId = vm.VirtualMachineId;
                cloud.CResourceTypeSerialized = resource.CResourceTypeSerialized;
                scope.Repository<CResourceVirtualMachine>().Insert(cloud);
                // the machine is made as a resource (its cloud record), sized by it rather than by sizes of its own
                vm.CResourceId = cloud.CResourceVirtualMachineId;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Commit();
                return vm.VirtualMachineId;
            }
        }

        public StatusDto UpdateVm(VmUpdateDto vmUpdate)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var cloud = scope.Repository<CResourceVirtualMachine>().FirstOrDefault(c => c.CloudMachineGuid == vmUpdate.CloudMachineGuid || c.CloudVmId == vmUpdate.CloudMachineGuid);
                var vm = cloud == null ? null : scope.Repository<VirtualMachine>().GetById(cloud.VirtualMachineId);
                if (vm == null)
                {
                    return new StatusDto { IsSuccess = false, FailureMessage = "The virtual machine was not found.", HttpStatus = HttpStatusCode.NotFound };
                }
                if (!string.IsNullOrEmpty(vmUpdate.DefaultName))
                {
                    vm.DisplayName = vmUpdate.DefaultName;
                }
                cloud.CVmInstanceType = vmUpdate.VmInstanceType ?? cloud.CVmInstanceType;
                cloud.Username = vmUpdate.Username;
                cloud.IsActive = vmUpdate.IsActive;
                cloud.IsArchived = vmUpdate.IsArchived;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Repository<CResourceVirtualMachine>().Update(cloud);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK };
            }
        }

        public bool StartVm(int virtualMachineId)
        {
            return SetStatus(virtualMachineId, AmazonVmStatus.Running);
        }

        public bool ShutDownVm(int virtualMachineId)
        {
            return SetStatus(virtualMachineId, AmazonVmStatus.Stopped);
        }

        public StatusDto UpdateCloudIdDetail(int virtualMachineId, string cloudId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var cloud = scope.Repository<CResourceVirtualMachine>().FirstOrDefault(c => c.VirtualMachineId == virtualMachineId);
                if (cloud == null)
                {
                    return new StatusDto { IsSuccess = false, FailureMessage = "The virtual machine was not found.", HttpStatus = HttpStatusCode.NotFound };
                }
                cloud.CloudVmId = cloudId;
                scope.Repository<CResourceVirtualMachine>().Update(cloud);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK };
            }
        }

        #endregion

        #region Reads

        public CloudVirtualMachineDto FetchSingleVirtualMachine(int virtualMachineId)
        {
            return Machines(vm => vm.VirtualMachineId == virtualMachineId).FirstOrDefault();
        }

        public CloudVirtualMachinesDto FetchAllVirtualMachines(CloudVirtualMachineSearchDto searchDetails)
        {
            searchDetails.EnsureValidRange();
            var machines = Machines(x => (searchDetails.ServerId == 0 || x.ServerId == searchDetails.ServerId)
                    && (searchDetails.OwnerId == 0 || x.OwnerId == searchDetails.OwnerId)
                    && (string.IsNullOrEmpty(searchDetails.ProviderName) || string.Equals(x.ProviderName, searchDetails.ProviderName, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(searchDetails.Status) || string.Equals(x.VmStatus, searchDetails.Status, StringComparison.OrdinalIgnoreCase))
                    && (string.IsNullOrEmpty(searchDetails.DisplayName) || (searchDetails.ExactNameMatch
                        ? string.Equals(x.DisplayName, searchDetails.DisplayName, StringComparison.OrdinalIgnoreCase)
                        : (x.DisplayName ?? "").IndexOf(searchDetails.DisplayName, StringComparison.OrdinalIgnoreCase) >= 0)))
                .ToList();
            return new CloudVirtualMachinesDto
            {
                IsSuccess = true,
                TotalRecords = machines.Count,
                VirtualMachines = machines.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize).ToList()
            };
        }

        /// <summary>
        /// The cloud machines kept (not archived) whose row matches, with their owners, by id.
        /// </summary>
        private static List<CloudVirtualMachineDto> Machines(Func<VirtualMachine, bool> match)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var clouds = scope.Repository<CResourceVirtualMachine>().Where(c => !c.IsArchived).ToDictionary(c => c.VirtualMachineId);
                var users = scope.Repository<User>().GetAll().ToDictionary(u => u.UserId);
                return scope.Repository<VirtualMachine>().Where(vm => clouds.ContainsKey(vm.VirtualMachineId)).Where(match)
                    .OrderBy(vm => vm.VirtualMachineId)
                    .Select(vm =>
                    {
                        var cloud = clouds[vm.VirtualMachineId];
                        users.TryGetValue(vm.OwnerId, out var owner);
                        return new CloudVirtualMachineDto
                        {
                            IsSuccess = true,
                            VirtualMachineId = vm.VirtualMachineId,
                            OwnerId = vm.OwnerId,
                            OwnerName = owner?.UserName,
                            DisplayName = vm.DisplayName,
                            OsAdminName = cloud.Username,
                            OsAdminPassword = vm.OsAdminPassword,
                            ServerId = vm.ServerId,
                            ServerRoleId = vm.ServerRoleId,
                            OsTemplateId = vm.OsTemplateId,
                            OsTemplate = vm.OsTemplate,
                            CResourceId = vm.CResourceId,
                            VirtualMachineGuid = cloud.CloudMachineGuid,
                            VmStatus = vm.VmStatus,
                            ProviderName = vm.ProviderName,
                            Region = cloud.CloudRegionId,
                            IpAddress = cloud.PublicIp,
                            CloudId = cloud.CloudVmId,
                            VmSize = cloud.CVmInstanceType,
                            CloudEndpointId = cloud.CloudEndpointId,
                            IsBucketAvailable = cloud.IsBucketAvailable,
                            ApplicationUserName = owner?.UserName,
                            ApplicationUserEmail = owner?.EmailAddress
                        };
                    }).ToList();
            }
        }

        private static bool SetStatus(int virtualMachineId, string status)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().GetById(virtualMachineId);
                if (vm == null)
                {
                    return false;
                }
                vm.VmStatus = status;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Commit();
                return true;
            }
        }

        #endregion
    }
}
