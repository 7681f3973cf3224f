/*
 * Wraps a server's virtualization agent behind IVirtualization and forwards disk, template,
 * bandwidth and VHD operations to remote endpoints. Most methods follow one path: open a
 * ProvisioningServiceEndpoints proxy on the injected server-role endpoint, fetch the server's
 * agent details by id, and require both the details and their AuthPDto. They then replace an empty
 * password with a constant, build a virtualization endpoint from the credentials and the two VM
 * paths, and make one call on it. When details are missing they return null or 0 instead of
 * throwing, so callers must check the result. ImportOsTemplate instead takes its endpoint from the
 * caller and only looks up the root path.
 */
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using StatusDto = BRARENEX.Workflow.Apis.Models.Shared.StatusDto;


namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    public partial class HyperV : IVirtualization
    {
        /// <summary>
        /// Source of every proxy and endpoint used here; it is set once in the constructor and
        /// never replaced, and it is the only state the methods share.
        /// </summary>
        private readonly IEndpointsTransaction _endpoints;

        public HyperV(IEndpointsTransaction endpoints)
        {
            _endpoints = endpoints;
        }


        /// <summary>
        /// Returns null when the server has no agent details or no credentials; otherwise returns
        /// an endpoint built from the username, password, address and both VM paths.
        /// </summary>
        public BRARENEX.Provisioning.Endpoints.Interfaces.IVirtualizationEndpoint GetVirtualizationEndpoint(int serverId)
        {
            // The using block disposes the proxy on every return path, including the early null
            // return below.
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(serverId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        // A null or empty password is replaced by a constant from
                        // ApisCommonConstants before the endpoint is built; every method below
                        // repeats the same substitution.
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        string vmRootPath = virtualServerPDto.VmRootPath;
                        string vmVhdPath = virtualServerPDto.VmVhdPath;
                        return _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, vmRootPath, vmVhdPath);
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// The endpoint comes from the caller, so no agent-details lookup happens here; targetPath
        /// is written only when the root path is found and keeps its incoming value otherwise.
        /// </summary>
        public BRARENEX.Workflow.Apis.Models.Shared.StatusDto ImportOsTemplate(VirtualMachinePDto vmPDto,
            VirtualMachineDto virtualMachineDto,
            IVirtualizationEndpoint serviceEndpoint,
            ref string targetPath)
        {
            var pathDetails = _endpoints.VirtualMachineEndpoint.GetVirtualizationServerRootPath(vmPDto.VirtualServerId);
            string targetPathFinal = "";
            StatusDto statusDto;
            if (pathDetails != null)
            {
                string vmRootPath = pathDetails.VmRootPath;
                // The 1024L literal makes the whole size product long, so a HardDriveSize of 40
                // becomes 42949672960 instead of overflowing int.
                var statusPdto = serviceEndpoint.ImportOSTemplate(vmPDto.VmOSTemplateImageFileName, virtualMachineDto.Name, virtualMachineDto.VirtualMachineId, out targetPathFinal, vmRootPath, vmPDto.HardDriveSize * 1024L * 1024 * 1024);
                targetPath = targetPathFinal;
                // Converts the endpoint's status through the static AutoMapper configuration,
                // which must already hold a map to this StatusDto; success and failure are only
                // logged here, never thrown.
                statusDto = Mapper.Map<StatusDto>(statusPdto);
                if (statusDto.IsSuccess)
                    LogHelper.LogInfo("Os template done  with status =  " + statusDto.Message);
                else
                    LogHelper.LogError("Os template failed with message " + statusDto.Message);
            }
            else
            {
                // A missing root path gives a failed status instead of an exception.
                statusDto = new StatusDto
                {
                    IsSuccess = false,
                    Message = "Os Template Failed, Root Path not found, VirtualizationServerId = " + vmPDto.VirtualServerId
                };
            }
            return statusDto;
        }

        /// <summary>
        /// Returns null when the details, the credentials or the built endpoint are missing.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto GetVirtualizationBandwidthUsage(int serverId,
            VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {

            // Each call opens and disposes its own proxy, and nothing is cached between calls.
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(serverId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        var virServiceEndpoint = _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, virtualServerPDto.VmRootPath, virtualServerPDto.VmVhdPath);
                        if (virServiceEndpoint != null)
                        {
                            // The usage is parsed through the IO endpoint for serverId; the
                            // virtualization endpoint built above only decides whether this call
                            // is reached.
                            var resourcePDto = _endpoints.GetIOEndpoint(serverId).ParseForUsedBandwidth(bandwidthSettingsPDto);
                            return resourcePDto;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns 0 when any lookup step fails, so a result of 0 may mean that no endpoint could
        /// be built.
        /// </summary>
        public double GetVirtualMachineDiskUsage(string vmName,
            string vmRootPath,
            string vhdPath,
            string serverIp, VirtualizationServerRole virServerRoleSettings = null)
        {
            // Role settings, when supplied, give the server id directly and skip resolving it from
            // serverIp.
            int virtualizationServerId = virServerRoleSettings != null ? virServerRoleSettings.VirtualizationServerId : GetVirtualizationServerId(serverIp);
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(virtualizationServerId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        var virServiceEndpoint = _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, virtualServerPDto.VmRootPath, virtualServerPDto.VmVhdPath);
                        if (virServiceEndpoint != null)
                        {
                            var resourcePDto = virServiceEndpoint.GetVirtualMachineDiskUsage(vmName, vmRootPath, vhdPath, serverIp);
                            // The endpoint's value is multiplied by 100 and divided by 1024.0 in
                            // floating point; for example, 512 gives 51200 / 1024.0 = 50.0.
                            return (resourcePDto * 100) / 1024.0;
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the copied disk's path, or null when connection details are missing or the copy failed.
        /// </summary>
        public string CopyVhd(VirtualMachinePDto virtualMachinePDto)
        {
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(virtualMachinePDto.VirtualServerId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        var virServiceEndpoint = _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, virtualServerPDto.VmRootPath, virtualServerPDto.VmVhdPath);
                        if (virServiceEndpoint != null)
                        {
                            var resourcePDto = virServiceEndpoint.CopyVhd(virtualMachinePDto);
                            // On success the returned path is the one already stored on the input
                            // DTO, not a value taken from the copy result.
                            return resourcePDto.IsSucceed ? virtualMachinePDto.VirtualHardDrivePath : null;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The server is resolved from serverIp rather than by id; null is returned when the
        /// details, credentials or endpoint are missing, and otherwise the endpoint's answer is
        /// passed through unchanged.
        /// </summary>
        public string GetVhdPath(string serverIp, string vmRootPath, string vmName)
        {
            int virtualizationServerId = GetVirtualizationServerId(serverIp);
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(virtualizationServerId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        var virServiceEndpoint = _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, virtualServerPDto.VmRootPath, virtualServerPDto.VmVhdPath);
                        if (virServiceEndpoint != null)
                        {
                            var resourcePDto = virServiceEndpoint.GetVHDPath(vmRootPath, vmName);
                            return resourcePDto;
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Returns null when any lookup step or the endpoint's detail call yields nothing;
        /// otherwise returns the mapped details, with Type and MaxInternalSize filled in below.
        /// </summary>
        public VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto)
        {
            using (var provisioningProxy = new ProvisioningServiceEndpoints(_endpoints.ServerRoleEndpoint))
            {
                var virtualServerPDto = provisioningProxy.GetVirtualizationServerAgentDetails(virtualMachinePDto.VirtualServerId);
                if (virtualServerPDto != null)
                {
                    if (virtualServerPDto.AuthPDto != null)
                    {
                        var serverAuthPDto = virtualServerPDto.AuthPDto;
                        string serverPass = string.IsNullOrEmpty(serverAuthPDto.Password) ? ApisCommonConstants.DecrptKeyForNotProvidingPassword : serverAuthPDto.Password;
                        var virServiceEndpoint = _endpoints.VirtualizationEndpoint(serverAuthPDto.Username, serverPass, serverAuthPDto.Endpoint, virtualServerPDto.VmRootPath, virtualServerPDto.VmVhdPath);
                        if (virServiceEndpoint != null)
                        {
                            var resourcePDto = virServiceEndpoint.GetVhdDetails(virtualMachinePDto);
                            if (resourcePDto != null)
                            {
                                var resourceDto = Mapper.Map<VHDDetails>(resourcePDto);
                                // Any positive FileSize marks the disk Dynamic; zero or less
                                // marks it Fixed.
                                resourceDto.Type = resourceDto.FileSize > 0 ? "Dynamic" : "Fixed";
                                // A non-positive MaxInternalSize falls back to FileSize; for
                                // example 0 and 10737418240 give 10737418240.
                                resourceDto.MaxInternalSize = resourceDto.MaxInternalSize > 0 ? resourceDto.MaxInternalSize : resourceDto.FileSize;
                                return resourceDto;
                            }
                        }
                    }
                }
                return null;
            }
        }
    }
}
