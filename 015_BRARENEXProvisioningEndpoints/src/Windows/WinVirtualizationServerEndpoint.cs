using System;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    public partial class WinVirtualizationServerEndpoint : Interfaces.IVirtualizationEndpoint, IDisposable
    {
        /// <summary>
        /// Set only by ConnectTo; Dispose calls Close or Abort on it, so ConnectTo must run before
        /// Dispose or a NullReferenceException follows.
        /// </summary>
        private BRARENEX.Provisioning.Endpoints.VirtualizationServerService.VirtualizationServerServiceClient server;

        /// <summary>
        /// Each call builds a new client and replaces the field without closing the previous one,
        /// so calling it twice leaves the first channel to be collected rather than closed.
        /// </summary>
        public void ConnectTo(Common.Provisioning.Dtos.ServiceDetailDto serviceDetail)
        {
            // The address is plain string concatenation, so HostAddress must already carry the
            // scheme and port and must not end in a separator that the path constant also begins
            // with; a null HostAddress gives just the path, which EndpointAddress rejects as not
            // absolute.
            this.server = new BRARENEX.Provisioning.Endpoints.VirtualizationServerService.VirtualizationServerServiceClient(Interfaces.BindingHelper.GetBinding(),
               new System.ServiceModel.EndpointAddress(serviceDetail.HostAddress + Interfaces.ServicePathConstants.VirtualizationServerEndpointService));

        }

        /// <summary>
        /// Always returns null; callers must treat null as "no list" rather than as an empty list.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineListPDto ListVirtualMachines(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineListPDto listPDto = null;
            

            return listPDto;
        }

        /// <summary>
        /// Always returns null whatever the server holds; serverPDto is not read.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualSwitchListPDto ListVirtualSwitches(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualSwitchListPDto listPDto = null;
            
            return listPDto;
        }

        /// <summary>
        /// Returns null rather than echoing the input, so callers cannot rely on getting the
        /// settings object back.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto GetVMSettings(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachines = null;
            
            return virtualMachines;
        }

        /// <summary>
        /// Always returns null; serverPDto is not read.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreListPDto ListDataStores(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreListPDto listPDto = null;
            

            return listPDto;
        }

        /// <summary>
        /// Both arguments are ignored and the result is always null, never an empty folder set.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetSubFolderStructure(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto, BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto fileFoldersPDto = null;
            
            return fileFoldersPDto;
        }

        /// <summary>
        /// Always returns null; virtualMachinePDto is not read.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetRootFolders(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto fileFoldersPDto = null;
            
            return fileFoldersPDto;
        }

        /// <summary>
        /// Returns null instead of the folder passed in, so a caller that reads a size from the
        /// result must check for null first.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreFolderPDto GetFolderSize(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreFolderPDto dataStoreFolderPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreFolderPDto dataStoreFolder = null;
            
            return dataStoreFolder;
        }

        /// <summary>
        /// Always returns null, so no thumbnail data ever reaches the caller.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineThumbnailPDto GetVmThumbnailImage(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineThumbnailInputPDto thumbnailDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineThumbnailPDto dataStoreFolder = null;
            
            return dataStoreFolder;
        }

        /// <summary>
        /// Returns a null status, not a failed one; a caller checking a success flag on the result
        /// will throw before reading it.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto UploadTemplate(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.UploadOsTemplatePDto input)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
           
            return result;
        }

        /// <summary>
        /// Always returns null; no disk details are read.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VHDDetails GetVhdDetails(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VHDDetails result = null;
            
            return result;
        }

        /// <summary>
        /// Returns a null status, so a caller cannot tell copied from not copied.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto CopyVhd(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null; the disk is left unchanged.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ExpandVirtualHardDisk(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
           
            return result;
        }

        /// <summary>
        /// Returns a null status; WaitForMachineStart also returns null, so a start-then-wait
        /// sequence gets null twice.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto StartVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
           
            return result;
        }

        /// <summary>
        /// Always returns null; it does not block or poll.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WaitForMachineStart(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;

            return result;
        }

        /// <summary>
        /// Always returns null whatever the state of the machine.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ConfirmCommunication(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;

            return result;
        }

        /// <summary>
        /// Always returns null; the input is not sent anywhere.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto UpdateVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null; no settings are applied.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetupVirtualMachineConfigurations(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto PauseVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ResumeVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ShutDownVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto RestartVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Always returns null; no snapshot is applied.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ApplyVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Returns null, not a snapshot record, so there is no identifier to pass on to a later
        /// delete or apply.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshot CreateVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshot result = null;
           
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Returns null rather than an empty list.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshotsListPDto ListVirtualMachineSnapshots(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshotsListPDto result = null;
            
            return result;
        }

        /// <summary>
        /// All three arguments are ignored and the result is always null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddIpAddress(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto ipAddressesPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineGuestOS guestOsInfo)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
          
            return result;
        }

        /// <summary>
        /// All three arguments are ignored and the result is always null.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteIpAddress(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto ipAddressesPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineGuestOS guestOsInfo)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Returns null for any virtualMachineId, including null or empty.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto GetIpAddresses(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, string virtualMachineId)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto ipAddressesPDto = null;
            

            return ipAddressesPDto;
        }

        /// <summary>
        /// Always returns null, so callers polling on it never receive a finished status.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckJobStatus(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Unlike its neighbours this never returns null: it returns a freshly built default state
        /// every time, so a caller cannot tell "not read" from a real default state.
        /// </summary>
        public Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineState GetVirtualMachineCurrentState(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return new Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineState();
        }

        /// <summary>
        /// Always returns null; no password is changed.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangePassword(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;

            return result;
        }

        /// <summary>
        /// Always returns null; the VLAN is not set.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetVLanId(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;
            return result;
        }

        /// <summary>
        /// Always returns null; the machine is not removed.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto DeleteVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto result = null;
            
            return result;
        }

        /// <summary>
        /// Returns null even when ConnectTo has not been called, so a null result does not show
        /// whether the host can be reached.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnection(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            BRARENEX.Common.Provisioning.Dtos.StatusPDto result = null;

            return result;
        }
    }
}
