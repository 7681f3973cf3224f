/*
 * Implements the virtualization endpoint contract with members that do no work. ConnectTo and
 * Dispose return without acting. GetVirtualMachineCurrentState returns the default value of
 * VirtualMachineState, and each other method returns null without reading its arguments. No member
 * depends on an earlier call, so members can be called in any order, any number of times, even
 * with null arguments.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Linux
{

    /// <summary>
    /// Implements IDisposable as well as the endpoint interface, so instances can sit in a using
    /// block even though disposal releases nothing.
    /// </summary>
    public class LinVirtualizationServerEndpoint : IVirtualizationEndpoint, IDisposable
    {
        private ServiceDetailDto _service;

        /// <summary>
        /// Takes the service details but opens no connection and stores nothing, so later calls
        /// behave the same whether or not this ran.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller that enumerates the machines must
        /// check for null first; ListVirtualSwitches and ListDataStores work the same way.
        /// </summary>
        public VirtualMachineListPDto ListVirtualMachines(VirtualizationServerPDto serverPDto)
        {
            return null;
        }

        public VirtualSwitchListPDto ListVirtualSwitches(VirtualizationServerPDto serverPDto)
        {
            return null;
        }

        public VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null instead of an operation status, so a caller cannot read a job or outcome
        /// from the result; every other VirtualMachineOperationsStatusPDto method here does the
        /// same.
        /// </summary>
        public VirtualMachineOperationsStatusPDto CopyVhd(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto ExpandVirtualHardDisk(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto StartVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null immediately without polling, so a start-then-wait sequence finishes at once
        /// and gives the caller no status to inspect.
        /// </summary>
        public StatusPDto WaitForMachineStart(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public StatusPDto ConfirmCommunication(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto UpdateVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public StatusPDto SetupVirtualMachineConfigurations(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto PauseVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto ResumeVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto ShutDownVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto RestartVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto ApplyVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so this result holds no snapshot to pass on to ApplyVirtualMachineSnapshot
        /// or DeleteVirtualMachineSnapshot.
        /// </summary>
        public VirtualMachineSnapshot CreateVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public StatusPDto DeleteVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachineSnapshotsListPDto ListVirtualMachineSnapshots(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Reads neither the addresses nor the guest OS details and returns a null status, so
        /// callers cannot tell whether any address was assigned.
        /// </summary>
        public StatusPDto AddIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo)
        {
            return null;
        }

        public StatusPDto DeleteIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo)
        {
            return null;
        }

        public VmIpAddressesPDto GetIpAddresses(VirtualizationServerPDto virtualizationServerPDto, string virtualMachineId)
        {
            return null;
        }

        public StatusPDto CheckJobStatus(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns default(VirtualMachineState). For a value type that is its zero value, and for a
        /// reference type it is null, so callers get no state read from a machine.
        /// </summary>
        public VirtualMachineState GetVirtualMachineCurrentState(VirtualMachinePDto virtualMachinePDto)
        {
            return default(VirtualMachineState);
        }

        public StatusPDto ChangePassword(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public StatusPDto SetVLanId(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public VirtualMachinePDto GetVMSettings(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        public DataStoreListPDto ListDataStores(VirtualizationServerPDto serverPDto)
        {
            return null;
        }

        public FileFoldersPDto GetSubFolderStructure(VirtualMachinePDto virtualMachinePDto, FileFolderPDto fileFolderPDto)
        {
            return null;
        }

        public FileFoldersPDto GetRootFolders(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than the folder it was given, so a caller expecting a size filled
        /// into that object receives nothing back.
        /// </summary>
        public DataStoreFolderPDto GetFolderSize(DataStoreFolderPDto dataStoreFolderPDto)
        {
            return null;
        }

        public VirtualMachineThumbnailPDto GetVmThumbnailImage(VirtualMachineThumbnailInputPDto thumbnailDto)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto UploadTemplate(UploadOsTemplatePDto input)
        {
            return null;
        }

        public VirtualMachineOperationsStatusPDto DeleteVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return null;
        }

        /// <summary>
        /// A null result carries no reachable or unreachable flag, so callers checking connectivity
        /// must treat null as a separate case.
        /// </summary>
        public StatusPDto CheckConnection(VirtualizationServerPDto serverPDto)
        {
            return null;
        }
        /// <summary>
        /// Returns null without reading the machine description, so no machine or job reference
        /// comes back for follow-up calls such as StartVirtualMachine.
        /// </summary>
        public VirtualMachineOperationsStatusPDto CreateVirtualMachine(
            VirtualMachinePDto virtualMachine)
        {
            return null;
        }

        /// <summary>
        /// Holds no resources, so calling Dispose more than once has no effect.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
