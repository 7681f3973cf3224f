using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Common.Provisioning.Dtos.IO;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// this contract holds all the service operations exposed by Virtualization Server class.
    /// </summary>
    public interface IVirtualizationEndpoint : IDisposable
    {
        /// <summary>
        /// this method connects to service endpoint.
        /// </summary>
        /// <param name="serviceDetail">object contains service endpoint settings. endpoint could be replicated, external or local.</param>
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// creates a new VM on the client specified virtualization server
        /// </summary>
        /// <param name="virtualMachinePDto">object contains valid credentials and virtualization server specified by client.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object that contains succes or failure status.</returns>
        VirtualMachineOperationsStatusPDto CreateVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// deletes a given virtual machine from client's specified virtualization server.
        /// </summary>
        /// <param name="virtualMachinePDto">virual machine object contains machine name along with server connection information.</param>
        /// <returns>object contains operation status such as success or failure.</returns>
        VirtualMachineOperationsStatusPDto DeleteVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// establishes a connection with the given Virtualization Server using the credentials provided.
        /// </summary>
        /// <param name="serverPDto">object contains server information such as hostname, credentials.</param>
        /// <returns>contains operation status such as success or failure.</returns>
        StatusPDto CheckConnection(VirtualizationServerPDto serverPDto);

        /// <summary>
        /// gets list of virtual machines exist in a given virtualizatoin server
        /// </summary>
        /// <param name="serverPDto">object contains server information such as hostname, credentials.</param>
        /// <returns>list of virtual machines as an object.</returns>
        VirtualMachineListPDto ListVirtualMachines(VirtualizationServerPDto serverPDto);

        /// <summary>
        /// gets a list of virtual switches exist in a virtualization server.
        /// </summary>
        /// <param name="serverPDto">object contains server information such as hostname, credentials.</param>
        /// <returns>list of viritual switches as an object.</returns>
        VirtualSwitchListPDto ListVirtualSwitches(VirtualizationServerPDto serverPDto);

        /// <summary>
        /// gets VHD Details for all VHDs located in the server specified
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VHD Details</returns>
        VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Copies the specified VHD file to a new location.
        /// </summary>
        /// <param name="virtualMachinePDto">object containing original source path, file name and destination path for the copy.</param>
        /// <returns>Successful or path of errors in failure</returns>
        VirtualMachineOperationsStatusPDto CopyVhd(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Expands the virtual hard disk to the specified size provided or by equalling to the sum of the sizes of the source and child VHDs
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto ExpandVirtualHardDisk(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Starts the specified virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto StartVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// This gets the heartbeat object every 5 seconds until time period specified
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>StatusPDto object with the success, small status and large status information about the machine</returns>
        StatusPDto WaitForMachineStart(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Does the same as WaitForMachineStart but tracks the cpu usage information from the virtual machine
        /// If it does not start after 15 minutes it confirms and attempts to reconnect to the machine again
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>StatusPDto object with the success, small status and large status information about the machine</returns>
        StatusPDto ConfirmCommunication(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Updates the processor and RAM for a virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto UpdateVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Set the correct CPU and memory paramaters on the new VM and configure thin storage to a fixed sive disk.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>StatusPDto object with the success or failure status</returns>
        StatusPDto SetupVirtualMachineConfigurations(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Pause the specified virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto PauseVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Resume the specified virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto ResumeVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Shuts down the specified virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto ShutDownVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Restarts the specified virtual machine.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto RestartVirtualMachine(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// This applies the specified snapshot to the given VM.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details</param>
        /// <returns>VirtualMachineOperationsStatusPDto object with the success or failure status</returns>
        VirtualMachineOperationsStatusPDto ApplyVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// This creates the snapshot for a given vm.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details</param>
        /// <returns>VirtualMachineSnapshot object with the id of the created snapshot</returns>
        VirtualMachineSnapshot CreateVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Deletes the snapshot for a given vm
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details</param>
        /// <returns>StatusPDto object with the success or failure status</returns>
        StatusPDto DeleteVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// This lists all the snapshots for a given vm.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details</param>
        /// <returns>VirtualMachineSnapshotList object with a list of  all the snapshots for that vm</returns>
        VirtualMachineSnapshotsListPDto ListVirtualMachineSnapshots(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Add an IP address to an existing Virtual Machine.
        /// </summary>
        /// <param name="virtualizationServerPDto">object contains the server connection and authentication details.</param>
        /// <param name="ipAddressesPDto">object contains the VM Id and connection details.</param>
        /// <param name="guestOsInfo">object containing the machine id, mac address, ip address and lanAdapterName.</param>
        /// <returns>Output parameters description:
        /// Success : IP address will be created successfully.
        /// SmallStatus : Additional information ...
        /// LargeStatus : Additional detailed information...</returns>
        StatusPDto AddIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo);

        /// <summary>
        /// Delete an IP address from an existing Virtual Machine.
        /// </summary>
        /// <param name="virtualizationServerPDto">object contains the server connection and authentication details.</param>
        /// <param name="ipAddressesPDto">object contains the VM Id and connection details.</param>
        /// <param name="guestOsInfo">object containing the machine id, mac address, ip address and lanAdapterName.</param>
        /// <returns>Output parameters description:
        /// Success : IP address will be deleted successfully.
        /// SmallStatus : Additional information ...
        /// LargeStatus : Additional detailed information...</returns>
        StatusPDto DeleteIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo);
        
        /// <summary>
        /// Get all the IP addressed from the server along with adapter name used in GuestOSInfo object and can be used in DeleteIP at AddIP
        /// </summary>
        /// <param name="virtualizationServerPDto">object that contains the server information</param>
        /// <param name="virtualMachineId">id of the virtual machine</param>
        /// <returns>VmIpAddressesPDto object that contains the list of IP address.</returns>
        VmIpAddressesPDto GetIpAddresses(VirtualizationServerPDto virtualizationServerPDto, string virtualMachineId);

        /// <summary>
        /// Checks the current status of a running (eg. kicked off) Job
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service endpoint and credential settings.</param>
        /// <returns>status message.</returns>
        StatusPDto CheckJobStatus(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Gets the current state vm a is in (eg. Running)
        /// </summary>
        /// <param name="virtualMachinePDto">object contains server connection settings, credentials, vm id, vm name.</param>
        /// <returns>Running, Off etc</returns>
        VirtualMachineState GetVirtualMachineCurrentState(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// this method would set the local admin password on the guest OS i.e. the VM its running in.
        /// Used in Elasticity where it leverages Hyper V Powershell ExecuteCommand method.
        /// </summary>
        /// <param name="virtualMachinePDto">object contains server connection settings, credentials, vm id, vm name and new password for local admin user.</param>
        /// <returns>success or failure status.</returns>
        StatusPDto ChangePassword(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// this method would set the vlan id from given string
        /// </summary>
        /// <param name="virtualMachinePDto">object contains server connection settings, vlan id</param>
        /// <returns>success or failure status.</returns>
        StatusPDto SetVLanId(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Gets the current status of VM in all aspects
        /// </summary>
        /// <param name="virtualMachinePDto">Contains the currently available VM information</param>
        /// <returns>VM State</returns>
        VirtualMachinePDto GetVMSettings(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Gets a list of datastores on the elastic system
        /// </summary>
        /// <param name="serverPDto">object contains server information such as hostname, credentials.</param>
        /// <returns>List of datastores</returns>
        DataStoreListPDto ListDataStores(VirtualizationServerPDto serverPDto);

        /// <summary>
        /// Gets the sub folder structure of the folder provided
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <param name="fileFolderPDto">folder whose sub folders are listed.</param>
        /// <returns>List of folders</returns>
        FileFoldersPDto GetSubFolderStructure(VirtualMachinePDto virtualMachinePDto, FileFolderPDto fileFolderPDto);

        /// <summary>
        /// Gets the root folder structure of the given path
        /// </summary>
        /// <param name="virtualMachinePDto">object contains service connection and authentication details.</param>
        /// <returns>List of folders</returns>
        FileFoldersPDto GetRootFolders(VirtualMachinePDto virtualMachinePDto);

        /// <summary>
        /// Gets the size of the folder
        /// </summary>
        /// <param name="dataStoreFolderPDto">folder whose size is calculated.</param>
        /// <returns>Folder size details</returns>
        DataStoreFolderPDto GetFolderSize(DataStoreFolderPDto dataStoreFolderPDto);

        /// <summary>
        /// Get vm thumbnail image.
        /// </summary>
        /// <param name="thumbnailDto">object contains the vm thumbnail request parameters.</param>
        /// <returns>vm thumbnail image object.</returns>
        VirtualMachineThumbnailPDto GetVmThumbnailImage(VirtualMachineThumbnailInputPDto thumbnailDto);

        /// <summary>
        /// Handle VIM upload request.
        /// </summary>
        VirtualMachineOperationsStatusPDto UploadTemplate(UploadOsTemplatePDto input);
    }
}
