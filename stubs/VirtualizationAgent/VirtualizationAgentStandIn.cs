// Stand-in for the virtualization agent of a Hyper-V/VMware server (the agent behind
// IVirtualizationServerService that WinVirtualizationServerEndpoint calls over WCF). It keeps the
// virtual machines it is told to make in memory (size, disk, power state, snapshots, addresses,
// VLANs, administrator password) and answers from them; its switches are the network interfaces and
// its data stores the drives of the machine it runs on. Nothing is run or copied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.VirtualizationServerService;

namespace BRARENEX.Stubs.VirtualizationAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class VirtualizationAgentStandIn : IVirtualizationServerService
    {
        #region Class Variables

        public const string Running = "Running";
        public const string Off = "Off";
        public const string Paused = "Paused";

        private const long Gb = 1024L * 1024 * 1024;

        private readonly object _lock = new object();
        private readonly Dictionary<string, Machine> _machines = new Dictionary<string, Machine>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, long> _templates = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Machines

        /// <summary>
        /// A machine the agent made, as it keeps it.
        /// </summary>
        public class Machine
        {
            public VirtualMachinePDto Settings;
            public string State = Running;
            public int Restarts;
            public readonly List<VirtualMachineSnapshot> Snapshots = new List<VirtualMachineSnapshot>();
            public readonly Dictionary<string, VirtualMachinePDto> SnapshotSettings = new Dictionary<string, VirtualMachinePDto>();
            public readonly List<VMIPAddressPDto> IpAddresses = new List<VMIPAddressPDto>();
        }

        /// <summary>
        /// The machine the agent holds by its GUID or its name (null when it holds none).
        /// </summary>
        public Machine MachineOf(string guidOrName)
        {
            lock (_lock)
            {
                return guidOrName == null ? null
                    : _machines.TryGetValue(guidOrName, out var machine) ? machine
                    : _machines.Values.FirstOrDefault(m => string.Equals(m.Settings.Name, guidOrName, StringComparison.OrdinalIgnoreCase));
            }
        }

        public VirtualMachineOperationsStatusPDto CreateVirtualMachine(VirtualMachinePDto virtualMachine)
        {
            lock (_lock)
            {
                if (string.IsNullOrEmpty(virtualMachine.Name) || _machines.Values.Any(m => string.Equals(m.Settings.Name, virtualMachine.Name, StringComparison.OrdinalIgnoreCase)))
                    return Failed("A virtual machine named '" + virtualMachine.Name + "' exists already or the name is empty.");
                var settings = Copy(virtualMachine);
                settings.VirtualMachineGuid = Guid.NewGuid().ToString();
                settings.VirtualHardDrivePath = string.IsNullOrEmpty(settings.VirtualHardDrivePath) ? Path.Combine("VMs", settings.Name, settings.Name + ".vhdx") : settings.VirtualHardDrivePath;
                settings.VmStatus = Running;
                _machines[settings.VirtualMachineGuid] = new Machine { Settings = settings };
                return Done(settings.VirtualMachineGuid, Running);
            }
        }

        public VirtualMachineOperationsStatusPDto DeleteVirtualMachine(VirtualMachinePDto virtualMachine)
        {
            lock (_lock)
            {
                var machine = Find(virtualMachine);
                if (machine == null)
                    return Failed("No virtual machine " + virtualMachine.VirtualMachineGuid + ".");
                _machines.Remove(machine.Settings.VirtualMachineGuid);
                return Done(machine.Settings.VirtualMachineGuid, "Deleted");
            }
        }

        public VirtualMachinePDto GetVMSettings(VirtualMachinePDto virtualMachinePDto)
        {
            lock (_lock)
            {
                var machine = Find(virtualMachinePDto);
                return machine == null ? null : Copy(machine.Settings, machine.State);
            }
        }

        public VirtualMachineListPDto ListVirtualMachines(VirtualizationServerPDto serverPDto)
        {
            lock (_lock)
            {
                return new VirtualMachineListPDto { VirtualMachines = _machines.Values.Select(m => Copy(m.Settings, m.State)).ToList() };
            }
        }

        public VirtualMachineOperationsStatusPDto UpdateVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (virtualMachinePDto.HardDriveSize < m.Settings.HardDriveSize)
                    return "A disk can't be made smaller.";
                m.Settings.RamSize = virtualMachinePDto.RamSize;
                m.Settings.CpuCores = virtualMachinePDto.CpuCores;
                m.Settings.HardDriveSize = virtualMachinePDto.HardDriveSize;
                return null;
            });
        }

        public VirtualMachineOperationsStatusPDto ExpandVirtualHardDisk(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (virtualMachinePDto.HardDriveSize < m.Settings.HardDriveSize)
                    return "A disk can't be made smaller.";
                m.Settings.HardDriveSize = virtualMachinePDto.HardDriveSize;
                return null;
            });
        }

        public VirtualMachineOperationsStatusPDto CopyVhd(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m => { m.Settings.SourceVhdPath = virtualMachinePDto.SourceVhdPath; return null; });
        }

        public StatusPDto ValidateVhdMinSize(VirtualMachinePDto virtualMachinePDto)
        {
            var disk = GetVhdDetails(new VirtualMachinePDto { VirtualHardDrivePath = virtualMachinePDto.SourceVhdPath });
            return Status(disk != null && disk.MaxInternalSize <= virtualMachinePDto.HardDriveSize * Gb, "The disk asked for is smaller than the template's.");
        }

        public StatusPDto SetupVirtualMachineConfigurations(VirtualMachinePDto virtualMachinePDto)
        {
            return ToStatus(Change(virtualMachinePDto, m => { m.Settings.OsAdminName = virtualMachinePDto.OsAdminName ?? m.Settings.OsAdminName; return null; }));
        }

        public StatusPDto ChangePassword(VirtualMachinePDto virtualMachinePDto)
        {
            return ToStatus(Change(virtualMachinePDto, m =>
            {
                m.Settings.OsAdminName = virtualMachinePDto.OsAdminName ?? m.Settings.OsAdminName;
                m.Settings.OsAdminPassword = virtualMachinePDto.OsAdminPassword;
                return null;
            }));
        }

        public StatusPDto SetVLanId(VirtualMachinePDto virtualMachinePDto)
        {
            return ToStatus(Change(virtualMachinePDto, m =>
            {
                m.Settings.PublicVLanId = virtualMachinePDto.PublicVLanId;
                m.Settings.PrivateVLanId = virtualMachinePDto.PrivateVLanId;
                return null;
            }));
        }

        #endregion

        #region Power

        public VirtualMachineOperationsStatusPDto StartVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m => { m.State = Running; return null; });
        }

        public VirtualMachineOperationsStatusPDto ShutDownVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m => { m.State = Off; return null; });
        }

        public VirtualMachineOperationsStatusPDto RestartVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (m.State != Running)
                    return "Only a running machine restarts.";
                m.Restarts++;
                return null;
            });
        }

        public VirtualMachineOperationsStatusPDto PauseVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (m.State != Running)
                    return "Only a running machine pauses.";
                m.State = Paused;
                return null;
            });
        }

        public VirtualMachineOperationsStatusPDto ResumeVirtualMachine(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (m.State != Paused)
                    return "Only a paused machine resumes.";
                m.State = Running;
                return null;
            });
        }

        public StatusPDto WaitForMachineStart(VirtualMachinePDto virtualMachinePDto)
        {
            var machine = MachineOf(virtualMachinePDto.VirtualMachineGuid);
            return Status(machine != null && machine.State == Running, "The machine is not running.");
        }

        public StatusPDto ConfirmCommunication(VirtualMachinePDto virtualMachinePDto)
        {
            return WaitForMachineStart(virtualMachinePDto);
        }

        /// <summary>
        /// Every operation finishes as it is asked, so a job is done when its machine is there.
        /// </summary>
        public StatusPDto CheckJobStatus(VirtualMachinePDto virtualMachinePDto)
        {
            return Status(MachineOf(virtualMachinePDto.VirtualMachineGuid) != null, "No such machine.");
        }

        public VirtualMachineState GetVirtualMachineCurrentState(VirtualMachinePDto virtualMachinePDto)
        {
            var machine = MachineOf(virtualMachinePDto.VirtualMachineGuid);
            return machine == null ? null : new VirtualMachineState { State = machine.State };
        }

        #endregion

        #region Snapshots

        public VirtualMachineSnapshot CreateVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            lock (_lock)
            {
                var machine = Find(virtualMachinePDto);
                if (machine == null)
                    return null;
                var snapshot = new VirtualMachineSnapshot
                {
                    SnapshotId = Guid.NewGuid().ToString(),
                    Name = string.IsNullOrEmpty(virtualMachinePDto.SnapshotName) ? machine.Settings.Name + " - " + DateTime.Now.ToString("s") : virtualMachinePDto.SnapshotName,
                    Created = DateTime.Now
                };
                machine.Snapshots.Add(snapshot);
                machine.SnapshotSettings[snapshot.SnapshotId] = Copy(machine.Settings);
                return snapshot;
            }
        }

        /// <summary>
        /// The machine takes the size and password it had when the snapshot was taken.
        /// </summary>
        public VirtualMachineOperationsStatusPDto ApplyVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            return Change(virtualMachinePDto, m =>
            {
                if (virtualMachinePDto.SnapshotId == null || !m.SnapshotSettings.TryGetValue(virtualMachinePDto.SnapshotId, out var settings))
                    return "No snapshot " + virtualMachinePDto.SnapshotId + ".";
                m.Settings = Copy(settings);
                return null;
            });
        }

        public StatusPDto DeleteVirtualMachineSnapshot(VirtualMachinePDto virtualMachinePDto)
        {
            return ToStatus(Change(virtualMachinePDto, m =>
            {
                if (m.Snapshots.RemoveAll(s => s.SnapshotId == virtualMachinePDto.SnapshotId) == 0)
                    return "No snapshot " + virtualMachinePDto.SnapshotId + ".";
                m.SnapshotSettings.Remove(virtualMachinePDto.SnapshotId);
                return null;
            }));
        }

        public VirtualMachineSnapshotsListPDto ListVirtualMachineSnapshots(VirtualMachinePDto virtualMachinePDto)
        {
            lock (_lock)
            {
                var machine = Find(virtualMachinePDto);
                return machine == null ? null : new VirtualMachineSnapshotsListPDto { Snapshots = machine.Snapshots.ToList() };
            }
        }

        #endregion

        #region Addresses

        public StatusPDto AddIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo)
        {
            return ToStatus(Change(new VirtualMachinePDto { VirtualMachineGuid = ipAddressesPDto.VirtualMachineGuid }, m =>
            {
                m.IpAddresses.AddRange(ipAddressesPDto.IpAddresses.Where(a => m.IpAddresses.All(h => h.IpAddress != a.IpAddress)));
                return null;
            }));
        }

        public StatusPDto DeleteIpAddress(VirtualizationServerPDto virtualizationServerPDto, VmIpAddressesPDto ipAddressesPDto, VirtualMachineGuestOS guestOsInfo)
        {
            return ToStatus(Change(new VirtualMachinePDto { VirtualMachineGuid = ipAddressesPDto.VirtualMachineGuid }, m =>
            {
                m.IpAddresses.RemoveAll(h => ipAddressesPDto.IpAddresses.Any(a => a.IpAddress == h.IpAddress));
                return null;
            }));
        }

        public VmIpAddressesPDto GetIpAddresses(VirtualizationServerPDto virtualizationServerPDto, string virtualMachineId)
        {
            var machine = MachineOf(virtualMachineId);
            lock (_lock)
            {
                return machine == null ? null : new VmIpAddressesPDto { VirtualMachineGuid = machine.Settings.VirtualMachineGuid, IpAddresses = machine.IpAddresses.ToList() };
            }
        }

        #endregion

        #region Server

        public StatusPDto CheckConnection(VirtualizationServerPDto serverPDto)
        {
            return Status(true, null);
        }

        /// <summary>
        /// The network interfaces of the machine the stand-in runs on.
        /// </summary>
        public VirtualSwitchListPDto ListVirtualSwitches(VirtualizationServerPDto serverPDto)
        {
            return new VirtualSwitchListPDto
            {
                VirtualSwitches = NetworkInterface.GetAllNetworkInterfaces().Select(n => new VirtualSwitch { SwitchId = n.Id, Name = n.Name }).ToList()
            };
        }

        /// <summary>
        /// The drives of the machine the stand-in runs on, with their free space.
        /// </summary>
        public DataStoreListPDto ListDataStores(VirtualizationServerPDto serverPDto)
        {
            return new DataStoreListPDto
            {
                DataStores = DriveInfo.GetDrives().Where(d => d.IsReady && d.TotalSize > 0)
                    .Select(d => new DataStore { DataStoreId = d.Name, Name = d.Name, Type = d.DriveFormat, Value = d.AvailableFreeSpace.ToString() }).ToList()
            };
        }

        /// <summary>
        /// A machine's disk, a template uploaded, or a file of the machine the stand-in runs on.
        /// </summary>
        public VHDDetails GetVhdDetails(VirtualMachinePDto virtualMachinePDto)
        {
            var path = virtualMachinePDto.VirtualHardDrivePath;
            lock (_lock)
            {
                var machine = _machines.Values.FirstOrDefault(m => string.Equals(m.Settings.VirtualHardDrivePath, path, StringComparison.OrdinalIgnoreCase));
                if (machine != null)
                    return new VHDDetails { Path = path, MaxInternalSize = machine.Settings.HardDriveSize * Gb, FileSize = machine.Settings.HardDriveSize * Gb, Type = "Dynamic", ParentPath = machine.Settings.SourceVhdPath };
                if (path != null && _templates.TryGetValue(path, out var size))
                    return new VHDDetails { Path = path, MaxInternalSize = size, FileSize = size, Type = "Fixed" };
            }
            return !string.IsNullOrEmpty(path) && File.Exists(path)
                ? new VHDDetails { Path = path, MaxInternalSize = new FileInfo(path).Length, FileSize = new FileInfo(path).Length, Type = "Fixed" }
                : null;
        }

        public VirtualMachineOperationsStatusPDto UploadTemplate(UploadOsTemplatePDto input)
        {
            lock (_lock)
            {
                _templates[input.VhdPath] = input.Size;
            }
            return Done(null, null);
        }

        public DataStoreFolderPDto GetFolderSize(DataStoreFolderPDto dataStoreFolderPDto)
        {
            var folder = new DirectoryInfo(dataStoreFolderPDto.FolderPath ?? ".");
            return new DataStoreFolderPDto
            {
                FolderPath = dataStoreFolderPDto.FolderPath,
                Size = folder.Exists ? folder.EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) : 0
            };
        }

        public FileFoldersPDto GetRootFolders(VirtualMachinePDto virtualMachinePDto)
        {
            return new FileFoldersPDto
            {
                SubFolderStructure = DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => new FileFolderPDto { ObjectType = "Folder", Name = d.Name, FullPath = d.RootDirectory.FullName }).ToList()
            };
        }

        public FileFoldersPDto GetSubFolderStructure(VirtualMachinePDto virtualMachinePDto, FileFolderPDto fileFolderPDto)
        {
            var folder = new DirectoryInfo(fileFolderPDto.FullPath ?? ".");
            if (!folder.Exists)
                return new FileFoldersPDto { SubFolderStructure = new List<FileFolderPDto>() };
            return new FileFoldersPDto
            {
                SubFolderStructure = folder.EnumerateDirectories().Select(d => new FileFolderPDto { ObjectType = "Folder", Name = d.Name, FullPath = d.FullName })
                    .Concat(folder.EnumerateFiles().Select(f => new FileFolderPDto { ObjectType = "File", Name = f.Name, FullPath = f.FullName, Size = f.Length })).ToList()
            };
        }

        /// <summary>
        /// The machine's screen as the stand-in can tell it (no picture is drawn): its name, state
        /// and the size asked for, base64.
        /// </summary>
        public VirtualMachineThumbnailPDto GetVmThumbnail(VirtualMachineThumbnailInputPDto thumbnailPDto)
        {
            var machine = MachineOf(thumbnailPDto.VirtualMachineGuid);
            return machine == null ? null : new VirtualMachineThumbnailPDto
            {
                Thumbnail = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(machine.Settings.Name + " " + machine.State + " " + thumbnailPDto.Width + "x" + thumbnailPDto.Height))
            };
        }

        #endregion

        #region Asynchronous forms

        public Task<VirtualMachineOperationsStatusPDto> CreateVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(CreateVirtualMachine(v));
        public Task<VirtualMachinePDto> GetVMSettingsAsync(VirtualMachinePDto v) => Task.FromResult(GetVMSettings(v));
        public Task<VirtualMachineThumbnailPDto> GetVmThumbnailAsync(VirtualMachineThumbnailInputPDto t) => Task.FromResult(GetVmThumbnail(t));
        public Task<VirtualMachineOperationsStatusPDto> DeleteVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(DeleteVirtualMachine(v));
        public Task<VirtualMachineListPDto> ListVirtualMachinesAsync(VirtualizationServerPDto s) => Task.FromResult(ListVirtualMachines(s));
        public Task<VirtualSwitchListPDto> ListVirtualSwitchesAsync(VirtualizationServerPDto s) => Task.FromResult(ListVirtualSwitches(s));
        public Task<DataStoreListPDto> ListDataStoresAsync(VirtualizationServerPDto s) => Task.FromResult(ListDataStores(s));
        public Task<VHDDetails> GetVhdDetailsAsync(VirtualMachinePDto v) => Task.FromResult(GetVhdDetails(v));
        public Task<DataStoreFolderPDto> GetFolderSizeAsync(DataStoreFolderPDto d) => Task.FromResult(GetFolderSize(d));
        public Task<VirtualMachineOperationsStatusPDto> CopyVhdAsync(VirtualMachinePDto v) => Task.FromResult(CopyVhd(v));
        public Task<StatusPDto> ValidateVhdMinSizeAsync(VirtualMachinePDto v) => Task.FromResult(ValidateVhdMinSize(v));
        public Task<VirtualMachineOperationsStatusPDto> ExpandVirtualHardDiskAsync(VirtualMachinePDto v) => Task.FromResult(ExpandVirtualHardDisk(v));
        public Task<VirtualMachineOperationsStatusPDto> StartVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(StartVirtualMachine(v));
        public Task<StatusPDto> WaitForMachineStartAsync(VirtualMachinePDto v) => Task.FromResult(WaitForMachineStart(v));
        public Task<StatusPDto> ConfirmCommunicationAsync(VirtualMachinePDto v) => Task.FromResult(ConfirmCommunication(v));
        public Task<VirtualMachineOperationsStatusPDto> UpdateVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(UpdateVirtualMachine(v));
        public Task<StatusPDto> SetupVirtualMachineConfigurationsAsync(VirtualMachinePDto v) => Task.FromResult(SetupVirtualMachineConfigurations(v));
        public Task<StatusPDto> CheckConnectionAsync(VirtualizationServerPDto s) => Task.FromResult(CheckConnection(s));
        public Task<VirtualMachineOperationsStatusPDto> PauseVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(PauseVirtualMachine(v));
        public Task<VirtualMachineOperationsStatusPDto> ResumeVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(ResumeVirtualMachine(v));
        public Task<VirtualMachineOperationsStatusPDto> ShutDownVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(ShutDownVirtualMachine(v));
        public Task<VirtualMachineOperationsStatusPDto> RestartVirtualMachineAsync(VirtualMachinePDto v) => Task.FromResult(RestartVirtualMachine(v));
        public Task<VirtualMachineOperationsStatusPDto> ApplyVirtualMachineSnapshotAsync(VirtualMachinePDto v) => Task.FromResult(ApplyVirtualMachineSnapshot(v));
        public Task<VirtualMachineSnapshot> CreateVirtualMachineSnapshotAsync(VirtualMachinePDto v) => Task.FromResult(CreateVirtualMachineSnapshot(v));
        public Task<StatusPDto> DeleteVirtualMachineSnapshotAsync(VirtualMachinePDto v) => Task.FromResult(DeleteVirtualMachineSnapshot(v));
        public Task<VirtualMachineSnapshotsListPDto> ListVirtualMachineSnapshotsAsync(VirtualMachinePDto v) => Task.FromResult(ListVirtualMachineSnapshots(v));
        public Task<StatusPDto> AddIpAddressAsync(VirtualizationServerPDto s, VmIpAddressesPDto a, VirtualMachineGuestOS g) => Task.FromResult(AddIpAddress(s, a, g));
        public Task<StatusPDto> DeleteIpAddressAsync(VirtualizationServerPDto s, VmIpAddressesPDto a, VirtualMachineGuestOS g) => Task.FromResult(DeleteIpAddress(s, a, g));
        public Task<VmIpAddressesPDto> GetIpAddressesAsync(VirtualizationServerPDto s, string id) => Task.FromResult(GetIpAddresses(s, id));
        public Task<StatusPDto> CheckJobStatusAsync(VirtualMachinePDto v) => Task.FromResult(CheckJobStatus(v));
        public Task<VirtualMachineState> GetVirtualMachineCurrentStateAsync(VirtualMachinePDto v) => Task.FromResult(GetVirtualMachineCurrentState(v));
        public Task<StatusPDto> ChangePasswordAsync(VirtualMachinePDto v) => Task.FromResult(ChangePassword(v));
        public Task<StatusPDto> SetVLanIdAsync(VirtualMachinePDto v) => Task.FromResult(SetVLanId(v));
        public Task<FileFoldersPDto> GetRootFoldersAsync(VirtualMachinePDto v) => Task.FromResult(GetRootFolders(v));
        public Task<FileFoldersPDto> GetSubFolderStructureAsync(VirtualMachinePDto v, FileFolderPDto f) => Task.FromResult(GetSubFolderStructure(v, f));
        public Task<VirtualMachineOperationsStatusPDto> UploadTemplateAsync(UploadOsTemplatePDto i) => Task.FromResult(UploadTemplate(i));

        #endregion

        #region Helpers

        private Machine Find(VirtualMachinePDto virtualMachinePDto)
        {
            return virtualMachinePDto.VirtualMachineGuid != null && _machines.TryGetValue(virtualMachinePDto.VirtualMachineGuid, out var machine) ? machine : null;
        }

        /// <summary>
        /// Runs the change on the machine; the change answers why it refuses, or null.
        /// </summary>
        private VirtualMachineOperationsStatusPDto Change(VirtualMachinePDto virtualMachinePDto, Func<Machine, string> change)
        {
            lock (_lock)
            {
                var machine = Find(virtualMachinePDto);
                if (machine == null)
                    return Failed("No virtual machine " + virtualMachinePDto.VirtualMachineGuid + ".");
                var refusal = change(machine);
                return refusal == null ? Done(machine.Settings.VirtualMachineGuid, machine.State) : Failed(refusal);
            }
        }

        private static VirtualMachinePDto Copy(VirtualMachinePDto settings, string state = null)
        {
            var copy = (VirtualMachinePDto)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(settings, null);
            if (state != null)
                copy.VmStatus = state;
            return copy;
        }

        private static VirtualMachineOperationsStatusPDto Done(string guid, string state)
        {
            return new VirtualMachineOperationsStatusPDto { IsSucceed = true, VirtualMachineGuid = guid, VmStatus = state };
        }

        private static VirtualMachineOperationsStatusPDto Failed(string message)
        {
            return new VirtualMachineOperationsStatusPDto { IsSucceed = false, StatusMessage = message };
        }

        private static StatusPDto Status(bool succeeded, string refusal)
        {
            return new StatusPDto { IsSucceed = succeeded, StatusMessage = succeeded ? null : refusal };
        }

        private static StatusPDto ToStatus(VirtualMachineOperationsStatusPDto status)
        {
            return Status(status.IsSucceed, status.StatusMessage);
        }

        #endregion
    }
}
