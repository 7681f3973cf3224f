// Stand-in for the server-info agent (the agent behind IServerInfoService that WinServerInfoEndpoint
// calls over WCF) of a managed server. It describes the machine it runs on (name, operating system,
// disks, memory and processor, read from the system), keeps the system services it is told about with
// their state in memory, and counts a restart as a new start of the server; nothing is restarted or stopped.
// Key pairs it is handed are kept in memory under their path. The setup scripts it is told to run are kept in
// order with their arguments (nothing is run): a named .ps1 script with arguments, or a script text, answers "Success".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Provisioning.Endpoints.ServerInfoService;

namespace BRARENEX.Stubs.ServerInfoAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServerInfoAgentStandIn : IServerInfoService
    {
        #region Class Variables

        private readonly Dictionary<string, SystemServicePDto> _services = new Dictionary<string, SystemServicePDto>(StringComparer.OrdinalIgnoreCase);
        private DateTime _startedAt = DateTime.UtcNow;
        private int _restarts;
        private string _servicePackUpdateDate;
        private readonly Dictionary<string, string> _keyPairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _scriptRuns = new List<string>();

        #endregion

        #region Constructor

        /// <summary>
        /// The agent holds the given services, running and started automatically.
        /// </summary>
        public ServerInfoAgentStandIn(IEnumerable<string> serviceNames)
        {
            foreach (var name in serviceNames)
            {
                _services[name] = new SystemServicePDto
                {
                    ServiceName = name, DisplayName = name, ServiceType = "Win32OwnProcess", ServiceStatus = "Running",
                    ServiceDescription = name + " (hosted by AgentHost)", StartupStatus = "Automatic", StartupValue = 2
                };
            }
        }

        #endregion

        #region Server

        public ServerInfoPDto GetServerInfo(ServerInfoPDto serverInfo)
        {
            return new ServerInfoPDto
            {
                MachineName = Environment.MachineName,
                ServerIp = serverInfo == null ? null : serverInfo.ServerIp,
                Platform = serverInfo == null ? null : serverInfo.Platform,
                UserName = serverInfo == null ? null : serverInfo.UserName,
                IsRepository = serverInfo != null && serverInfo.IsRepository,
                PrimaryServer = true,
                ReleaseDate = _startedAt
            };
        }

        public SystemPDto GetServerSummary()
        {
            return new SystemPDto
            {
                ComputerName = Environment.MachineName,
                OsVersion = Environment.OSVersion.ToString(),
                WorkGroup = Environment.UserDomainName,
                SystemType = Environment.Is64BitOperatingSystem ? "x64-based PC" : "x86-based PC",
                Disks = DriveInfo.GetDrives().Where(d => d.IsReady && d.DriveType == DriveType.Fixed).Select(d => new DiskPDto
                {
                    Name = d.Name,
                    FileSystem = d.DriveFormat,
                    Size = Gb(d.TotalSize),
                    Free = Gb(d.AvailableFreeSpace),
                    Used = Gb(d.TotalSize - d.AvailableFreeSpace)
                }).ToList()
            };
        }

        public RamSummaryPDto GetRamUsageSummary()
        {
            var memory = MemInfo();
            int total = Mb(memory, "MemTotal"), available = Mb(memory, "MemAvailable");
            int swapTotal = Mb(memory, "SwapTotal"), swapFree = Mb(memory, "SwapFree");
            int virtualTotal = total + swapTotal, virtualFree = available + swapFree;
            return new RamSummaryPDto
            {
                PhysicalTotal = total,
                PhysicalAvailable = available,
                PhysicalUsed = total - available,
                RamUsage = total == 0 ? 0 : (total - available) * 100 / total,
                SystemCache = Mb(memory, "Cached"),
                KernelTotal = Mb(memory, "Slab"),
                KernelPaged = Mb(memory, "SReclaimable"),
                KernelNonPaged = Mb(memory, "SUnreclaim"),
                CommitTotal = Mb(memory, "Committed_AS"),
                CommitLimit = Mb(memory, "CommitLimit"),
                PageSize = Environment.SystemPageSize,
                ProcessCount = Process.GetProcesses().Length,
                ThreadCount = ThreadCount(),
                TotalVirtualMemory = virtualTotal,
                FreeVirtualMemory = virtualFree,
                UsedVirtualMemory = virtualTotal - virtualFree,
                PercentVirtualMemoryUsed = virtualTotal == 0 ? 0 : (virtualTotal - virtualFree) * 100 / virtualTotal
            };
        }

        public SystemSummaryPDto GetProcessorUsageSummary()
        {
            var cpu = File.Exists("/proc/cpuinfo") ? File.ReadAllLines("/proc/cpuinfo") : new string[0];
            string name = Value(cpu, "model name");
            double.TryParse(Value(cpu, "cpu MHz"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double mhz);
            return new SystemSummaryPDto
            {
                ProcessorName = string.IsNullOrEmpty(name) ? Environment.ProcessorCount + " processors" : name,
                Speed = (uint)mhz,
                Utilization = Utilization(),
                UpTime = (DateTime.UtcNow - _startedAt).ToString(@"d\.hh\:mm\:ss"),
                ProcessCount = Process.GetProcesses().Length,
                ThreadCount = ThreadCount()
            };
        }

        /// <summary>
        /// A restart starts the server anew: its up time counts from now.
        /// </summary>
        public StatusPDto RestartServer()
        {
            _startedAt = DateTime.UtcNow;
            int restarts = Interlocked.Increment(ref _restarts);
            return new StatusPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, StatusMessage = "Server restarted (" + restarts + ")" };
        }

        /// <summary>
        /// The key pair's content is kept in memory under its path; it is written to no file.
        /// </summary>
        public StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent)
        {
            lock (_keyPairs)
            {
                _keyPairs[keyPairPath] = keyPairContent;
            }
            return new StatusPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, StatusMessage = "Key pair " + keyPairName + " saved" };
        }

        public string RunScript(string scriptName, string[] arguments)
        {
            if (string.IsNullOrWhiteSpace(scriptName))
                return "No script was given";
            bool named = scriptName.EndsWith(".ps1", StringComparison.OrdinalIgnoreCase);
            if (named && (arguments == null || arguments.Length == 0 || arguments.All(string.IsNullOrEmpty)))
                return "The script " + scriptName + " was given no arguments";
            lock (_scriptRuns)
            {
                _scriptRuns.Add(scriptName + " " + string.Join(" ", arguments ?? new string[0]));
            }
            return "Success";
        }

        public string GetInstallerPath() => AppDomain.CurrentDomain.BaseDirectory;

        public ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool) => new ProcessInfoPDto();

        public RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath, bool webEnabled, bool databaseEnabled) => new RbxServerSummaryPDto();

        public bool SetSSUPDate(string SetSSUPDate1)
        {
            _servicePackUpdateDate = SetSSUPDate1;
            return true;
        }

        #endregion

        #region Services

        public SystemServicesPDto GetAllSystemServices()
        {
            lock (_services)
                return new SystemServicesPDto { SystemServices = _services.Values.Select(Copy).ToList() };
        }

        public SystemServicePDto StartSystemServices(SystemServicePDto service) => SetState(service, "Running");

        public SystemServicePDto StopSystemServices(SystemServicePDto service) => SetState(service, "Stopped");

        public SystemServicePDto PauseSystemServices(SystemServicePDto service) => SetState(service, "Paused");

        public SystemServicePDto ContinueSystemServices(SystemServicePDto service) => SetState(service, "Running");

        public SystemServicePDto RestartSystemServices(SystemServicePDto service) => SetState(service, "Running");

        /// <summary>
        /// Sets the startup type: 2 automatic, 3 manual, 4 disabled.
        /// </summary>
        public SystemServicePDto SetServiceStatus(SystemServicePDto service)
        {
            lock (_services)
            {
                if (!_services.TryGetValue(service.ServiceName ?? string.Empty, out SystemServicePDto held))
                    return NotFound(service);
                held.StartupValue = service.StartupValue;
                held.StartupStatus = service.StartupValue == 2 ? "Automatic" : service.StartupValue == 3 ? "Manual" : "Disabled";
                return Done(held);
            }
        }

        private SystemServicePDto SetState(SystemServicePDto service, string state)
        {
            lock (_services)
            {
                if (!_services.TryGetValue(service.ServiceName ?? string.Empty, out SystemServicePDto held))
                    return NotFound(service);
                if (held.StartupValue == 4 && state == "Running")
                    return new SystemServicePDto { ServiceName = held.ServiceName, ServiceStatus = held.ServiceStatus, IsSucceed = false, StatusMessage = "The service " + held.ServiceName + " is disabled" };
                held.ServiceStatus = state;
                return Done(held);
            }
        }

        private static SystemServicePDto Done(SystemServicePDto held)
        {
            var answer = Copy(held);
            answer.IsSucceed = true;
            answer.StatusMessage = held.ServiceName + " is " + held.ServiceStatus.ToLowerInvariant();
            return answer;
        }

        private static SystemServicePDto NotFound(SystemServicePDto service) =>
            new SystemServicePDto { ServiceName = service.ServiceName, IsSucceed = false, StatusMessage = "No service " + service.ServiceName };

        private static SystemServicePDto Copy(SystemServicePDto s) => new SystemServicePDto
        {
            ServiceName = s.ServiceName, DisplayName = s.DisplayName, ServiceType = s.ServiceType, ServiceStatus = s.ServiceStatus,
            ServiceDescription = s.ServiceDescription, StartupStatus = s.StartupStatus, StartupValue = s.StartupValue
        };

        #endregion

        #region The machine

        private static double Gb(long bytes) => Math.Round(bytes / 1073741824.0, 2);

        private static Dictionary<string, long> MemInfo()
        {
            var values = new Dictionary<string, long>();
            if (!File.Exists("/proc/meminfo")) return values;
            foreach (var line in File.ReadAllLines("/proc/meminfo"))
            {
                var parts = line.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && long.TryParse(parts[1], out long kb)) values[parts[0]] = kb;
            }
            return values;
        }

        private static int Mb(Dictionary<string, long> memory, string key) => memory.TryGetValue(key, out long kb) ? (int)(kb / 1024) : 0;

        private static string Value(string[] lines, string key)
        {
            var line = lines.FirstOrDefault(l => l.StartsWith(key, StringComparison.Ordinal));
            return line == null ? null : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        /// <summary>
        /// The threads of the machine: the total of /proc/loadavg's running/total field.
        /// </summary>
        private static int ThreadCount()
        {
            if (!File.Exists("/proc/loadavg")) return Process.GetCurrentProcess().Threads.Count;
            var field = File.ReadAllText("/proc/loadavg").Split(' ')[3];
            int.TryParse(field.Substring(field.IndexOf('/') + 1), out int threads);
            return threads;
        }

        /// <summary>
        /// The processors' busy share over a fifth of a second, from /proc/stat.
        /// </summary>
        private static int Utilization()
        {
            if (!File.Exists("/proc/stat")) return 0;
            long[] first = CpuTimes();
            Thread.Sleep(200);
            long[] second = CpuTimes();
            long total = second.Sum() - first.Sum(), idle = second[3] + second[4] - first[3] - first[4];
            return total <= 0 ? 0 : (int)((total - idle) * 100 / total);
        }

        private static long[] CpuTimes()
        {
            var line = File.ReadLines("/proc/stat").First();
            return line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(8).Select(long.Parse).ToArray();
        }

        #endregion

        #region Task-based operations (the same operations as above)

        public Task<ServerInfoPDto> GetServerInfoAsync(ServerInfoPDto serverInfo) => Task.FromResult(GetServerInfo(serverInfo));
        public Task<SystemServicesPDto> GetAllSystemServicesAsync() => Task.FromResult(GetAllSystemServices());
        public Task<SystemServicePDto> StopSystemServicesAsync(SystemServicePDto s) => Task.FromResult(StopSystemServices(s));
        public Task<SystemServicePDto> StartSystemServicesAsync(SystemServicePDto s) => Task.FromResult(StartSystemServices(s));
        public Task<SystemServicePDto> PauseSystemServicesAsync(SystemServicePDto s) => Task.FromResult(PauseSystemServices(s));
        public Task<SystemServicePDto> ContinueSystemServicesAsync(SystemServicePDto s) => Task.FromResult(ContinueSystemServices(s));
        public Task<SystemServicePDto> RestartSystemServicesAsync(SystemServicePDto s) => Task.FromResult(RestartSystemServices(s));
        public Task<SystemServicePDto> SetServiceStatusAsync(SystemServicePDto s) => Task.FromResult(SetServiceStatus(s));
        public Task<ProcessInfoPDto> GetAppPoolProcessInfoAsync(string applicationPool) => Task.FromResult(GetAppPoolProcessInfo(applicationPool));
        public Task<string> GetInstallerPathAsync() => Task.FromResult(GetInstallerPath());
        public Task<RbxServerSummaryPDto> RbxAnalyzeWebServerAsync(string backupPath, bool webEnabled, bool databaseEnabled) => Task.FromResult(RbxAnalyzeWebServer(backupPath, webEnabled, databaseEnabled));
        public Task<bool> SetSSUPDateAsync(string SetSSUPDate) => Task.FromResult(this.SetSSUPDate(SetSSUPDate));
        public Task<SystemPDto> GetServerSummaryAsync() => Task.FromResult(GetServerSummary());
        public Task<SystemSummaryPDto> GetProcessorUsageSummaryAsync() => Task.FromResult(GetProcessorUsageSummary());
        public Task<RamSummaryPDto> GetRamUsageSummaryAsync() => Task.FromResult(GetRamUsageSummary());
        public Task<StatusPDto> RestartServerAsync() => Task.FromResult(RestartServer());

        #endregion
    }
}
