/*
 * Adapts the endpoint interface to a generated WCF service client. ConnectTo builds the client
 * from a shared binding and from the host address joined to a fixed service path. Every other
 * method in this part forwards its arguments to the matching remote operation and returns the
 * reply unchanged. The single client field is the only state, so ConnectTo has to run before any
 * forwarding call, and Dispose in the other part of the class closes it. No method here checks
 * inputs, catches errors or adds logic of its own.
 */
using System;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    public partial class WinVirtualizationServerEndpoint : Interfaces.IVirtualizationEndpoint, IDisposable
    {
        /// <summary>
        /// Set only by ConnectTo and shared by every call in both parts of the class. Until
        /// ConnectTo runs it is null, so any forwarding method would throw a
        /// NullReferenceException.
        /// </summary>
        private BRARENEX.Provisioning.Endpoints.VirtualizationServerService.VirtualizationServerServiceClient server;

        /// <summary>
        /// Each call creates a fresh client and overwrites the field. It only builds the client
        /// object and does not contact the host, so an unreachable host shows up on the first
        /// forwarded call rather than here.
        /// </summary>
        public void ConnectTo(Common.Provisioning.Dtos.ServiceDetailDto serviceDetail)
        {
            // The address is a plain string join of HostAddress and the path constant with nothing
            // inserted, so any separator between them must already be in one of the two strings.
            // If the joined text is not a valid URI, the EndpointAddress constructor throws.
            this.server = new BRARENEX.Provisioning.Endpoints.VirtualizationServerService.VirtualizationServerServiceClient(Interfaces.BindingHelper.GetBinding(),
               new System.ServiceModel.EndpointAddress(serviceDetail.HostAddress + Interfaces.ServicePathConstants.VirtualizationServerEndpointService));

        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineListPDto ListVirtualMachines(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            // Scoped to the host through a VirtualizationServerPDto, as are the switch and
            // data-store listings and CheckConnection. The reply is passed back as the service
            // produced it, and any communication or timeout exception from the client reaches the
            // caller unhandled.
            return server.ListVirtualMachines(serverPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualSwitchListPDto ListVirtualSwitches(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            return server.ListVirtualSwitches(serverPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto GetVMSettings(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // The argument and the result have the same DTO type, but the result is a new object
            // deserialized from the service reply, not the caller's argument altered in place.
            return server.GetVMSettings(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreListPDto ListDataStores(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            return server.ListDataStores(serverPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetSubFolderStructure(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto, BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            // Forwards both arguments in the same order. Unlike GetRootFolders, which needs only
            // the machine, this call also carries a FileFolderPDto.
            return server.GetSubFolderStructure(virtualMachinePDto, fileFolderPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetRootFolders(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.GetRootFolders(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreFolderPDto GetFolderSize(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.DataStoreFolderPDto dataStoreFolderPDto)
        {
            return server.GetFolderSize(dataStoreFolderPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineThumbnailPDto GetVmThumbnailImage(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineThumbnailInputPDto thumbnailDto)
        {
            // The interface method GetVmThumbnailImage maps onto the service operation
            // GetVmThumbnail, the one place in this class where the two names differ.
            return server.GetVmThumbnail(thumbnailDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto UploadTemplate(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.UploadOsTemplatePDto input)
        {
            // Returns the same VirtualMachineOperationsStatusPDto type as the machine lifecycle
            // calls, so callers read upload results the same way.
            return server.UploadTemplate(input);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VHDDetails GetVhdDetails(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.GetVhdDetails(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto CopyVhd(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.CopyVhd(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ExpandVirtualHardDisk(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ExpandVirtualHardDisk(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto StartVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // Start, WaitForMachineStart and ConfirmCommunication are separate requests. Nothing
            // here chains them or waits between them, so any sequencing is up to the caller.
            return server.StartVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WaitForMachineStart(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // Returns the generic StatusPDto rather than the operations status type that
            // StartVirtualMachine returns.
            return server.WaitForMachineStart(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ConfirmCommunication(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ConfirmCommunication(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto UpdateVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.UpdateVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetupVirtualMachineConfigurations(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.SetupVirtualMachineConfigurations(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto PauseVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.PauseVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ResumeVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ResumeVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ShutDownVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ShutDownVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto RestartVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.RestartVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto ApplyVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ApplyVirtualMachineSnapshot(virtualMachinePDto);
        }

        /// <summary>
        /// Unlike the other snapshot calls, this one returns a VirtualMachineSnapshot object rather
        /// than a status DTO.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshot CreateVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.CreateVirtualMachineSnapshot(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualMachineSnapshot(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.DeleteVirtualMachineSnapshot(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineSnapshotsListPDto ListVirtualMachineSnapshots(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ListVirtualMachineSnapshots(virtualMachinePDto);
        }

        /// <summary>
        /// The server, the address set and the guest OS details are forwarded in this order.
        /// DeleteIpAddress takes the same three, while GetIpAddresses identifies the machine by a
        /// plain string id instead of a VirtualMachinePDto.
        /// </summary>
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddIpAddress(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto ipAddressesPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineGuestOS guestOsInfo)
        {
            return server.AddIpAddress(virtualizationServerPDto, ipAddressesPDto, guestOsInfo);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteIpAddress(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto ipAddressesPDto, BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineGuestOS guestOsInfo)
        {
            return server.DeleteIpAddress(virtualizationServerPDto, ipAddressesPDto, guestOsInfo);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VmIpAddressesPDto GetIpAddresses(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto virtualizationServerPDto, string virtualMachineId)
        {
            // virtualMachineId is passed on as given, with no null or empty check here.
            return server.GetIpAddresses(virtualizationServerPDto, virtualMachineId);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckJobStatus(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // Returns the StatusPDto the service reports. No polling or retry happens here, so
            // repeated checks are left to the caller.
            return server.CheckJobStatus(virtualMachinePDto);
        }

        public Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineState GetVirtualMachineCurrentState(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // Returns a VirtualMachineState value directly instead of wrapping it in a status DTO.
            return server.GetVirtualMachineCurrentState(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangePassword(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.ChangePassword(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SetVLanId(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            return server.SetVLanId(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachineOperationsStatusPDto DeleteVirtualMachine(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualMachinePDto virtualMachinePDto)
        {
            // Deletion is a single forwarded call. The client field stays usable afterwards, since
            // only Dispose closes it.
            return server.DeleteVirtualMachine(virtualMachinePDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnection(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto serverPDto)
        {
            // Host-scoped like the listings, and its StatusPDto reply is returned as is. A failure
            // to reach the service endpoint itself surfaces as an exception from the client, not
            // as a status.
            return server.CheckConnection(serverPDto);
        }
    }
}
