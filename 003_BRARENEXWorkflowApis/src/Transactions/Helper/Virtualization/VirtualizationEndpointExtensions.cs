using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization
{
    /// <summary>
    /// The Hyper-V helper's questions to a virtualization agent, answered from the machines and
    /// disks the agent keeps.
    /// </summary>
    public static class VirtualizationEndpointExtensions
    {
        /// <summary>
        /// The path of the machine's disk, as the agent has it; null when the agent has no such
        /// machine.
        /// </summary>
        public static string GetVHDPath(this IVirtualizationEndpoint endpoint, string vmRootPath, string vmName)
        {
            return endpoint.GetVMSettings(new VirtualMachinePDto { Name = vmName })?.VirtualHardDrivePath;
        }

        /// <summary>
        /// The size in MB of the machine's disk at vhdPath; 0 when the agent has no such disk.
        /// </summary>
        public static double GetVirtualMachineDiskUsage(this IVirtualizationEndpoint endpoint, string vmName, string vmRootPath, string vhdPath, string serverIp)
        {
            var disk = endpoint.GetVhdDetails(new VirtualMachinePDto { Name = vmName, VirtualHardDrivePath = vhdPath });
            return disk == null ? 0 : disk.FileSize / (1024d * 1024);
        }

        /// <summary>
        /// Puts the OS template's disk image (capacityInBytes big) on the agent for the machine, as
        /// its disk under the root path in a folder of the machine's name; targetPath is that disk's
        /// path.
        /// </summary>
        public static StatusPDto ImportOSTemplate(this IVirtualizationEndpoint endpoint, string imageFileName, string hostName, int virtualMachineId, out string targetPath, string vmRootPath, long capacityInBytes)
        {
            targetPath = (vmRootPath ?? string.Empty).TrimEnd('\\') + "\\" + hostName + "\\" + imageFileName;
            var uploaded = endpoint.UploadTemplate(new UploadOsTemplatePDto { VhdPath = targetPath, Size = capacityInBytes });
            return new StatusPDto { IsSucceed = uploaded.IsSucceed, StatusMessage = uploaded.StatusMessage };
        }
    }
}
