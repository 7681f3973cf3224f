// Stand-in for the web server provisioning agent's scripting and worker-process operations (DotNetInstall, PhpInstall,
// PerlInstall, ColdFusionInstall and their UnInstall, GetInstalledDotnetVersion, GetApplicationPoolProcessInfo of
// IWebServerService): the .NET version is kept on the application pool of the virtual directory, the other handlers per
// virtual directory, in memory; every pool's worker process is the stand-in's own, so its CPU and memory are measured.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Stubs.WebServerAgent
{
    public partial class WebServerAgentStandIn
    {
        #region Scripting

        private readonly Dictionary<string, string> _handlers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public StatusPDto DotNetInstall(ScriptingPDto scriptingPDto) => SetDotNet(scriptingPDto, scriptingPDto.ManagedRuntimeVersion);

        public StatusPDto DotNetUnInstall(ScriptingPDto scriptingPDto) => SetDotNet(scriptingPDto, string.Empty);

        public DotNetInstalledVersionsPDto GetInstalledDotnetVersion(ScriptingPDto scriptingPDto)
        {
            lock (_sites)
            {
                var pool = PoolOf(scriptingPDto);
                return pool == null ? null : new DotNetInstalledVersionsPDto { DotNetInstalledVersions = pool.ManagedRuntimeVersion ?? string.Empty };
            }
        }

        public StatusPDto PhpInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "php", scriptingPDto.PHPVersion);

        public StatusPDto PhpUnInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "php", null);

        public StatusPDto PerlInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "perl", "perl");

        public StatusPDto PerlUnInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "perl", null);

        public StatusPDto ColdFusionInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "coldfusion", "coldfusion");

        public StatusPDto ColdFusionUnInstall(ScriptingPDto scriptingPDto) => SetHandler(scriptingPDto, "coldfusion", null);

        public ApplicationPoolProcessInfoPDto GetApplicationPoolProcessInfo(string appPoolName)
        {
            lock (_sites)
                if (appPoolName == null || !_pools.ContainsKey(appPoolName)) return null;
            using (var process = Process.GetCurrentProcess())
            {
                var running = (DateTime.Now - process.StartTime).TotalMilliseconds * Environment.ProcessorCount;
                return new ApplicationPoolProcessInfoPDto
                {
                    ApplicationPoolName = appPoolName,
                    AppPoolCPUUsage = running <= 0 ? 0 : (int)(process.TotalProcessorTime.TotalMilliseconds * 100 / running),
                    AppPoolMemoryUsage = Math.Round(process.WorkingSet64 / 1048576m, 2)
                };
            }
        }

        private VirtualDirectoryPDto VirtualDirectoryOf(ScriptingPDto scriptingPDto)
        {
            VirtualDirectoryPDto found = null;
            Find(scriptingPDto.WebsiteName)?.VirtualDirectories.TryGetValue(string.IsNullOrEmpty(scriptingPDto.VirtualDirectoryName) ? "/" : scriptingPDto.VirtualDirectoryName, out found);
            return found;
        }

        private ApplicationPoolPDto PoolOf(ScriptingPDto scriptingPDto)
        {
            var directory = VirtualDirectoryOf(scriptingPDto);
            var name = directory?.ApplicationPoolName ?? Find(scriptingPDto.WebsiteName)?.Info.ApplicationPoolName;
            ApplicationPoolPDto pool = null;
            if (directory != null && name != null) _pools.TryGetValue(name, out pool);
            return pool;
        }

        private StatusPDto SetDotNet(ScriptingPDto scriptingPDto, string version)
        {
            lock (_sites)
            {
                var pool = PoolOf(scriptingPDto);
                if (pool == null) return Status(false, "No virtual directory " + scriptingPDto.VirtualDirectoryName + " with an application pool on " + scriptingPDto.WebsiteName);
                pool.ManagedRuntimeVersion = version;
                return Status(true, string.IsNullOrEmpty(version) ? ".NET removed" : ".NET " + version + " set");
            }
        }

        private StatusPDto SetHandler(ScriptingPDto scriptingPDto, string type, string value)
        {
            lock (_sites)
            {
                var directory = VirtualDirectoryOf(scriptingPDto);
                if (directory == null) return Status(false, "No virtual directory " + scriptingPDto.VirtualDirectoryName + " on " + scriptingPDto.WebsiteName);
                var key = scriptingPDto.WebsiteName + "|" + directory.VirtualDirectoryName + "|" + type;
                if (value == null) _handlers.Remove(key); else _handlers[key] = value;
                return Status(true, type + (value == null ? " removed" : " installed"));
            }
        }

        #endregion
    }
}
