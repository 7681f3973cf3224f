// Stand-in for the sites' agent (website manager, the agent behind IWebsiteManagerService that a server
// backup calls through Endpoints.Wm) of a managed server. Its websites are the folders under the sites
// folder it is given (each folder a site, its name the site's URL); backing one up copies its folder into
// the backup folder it is told (Current.<url>), its state reaching 100 when the copy is done. The logins'
// password, tokens, templates monitored and boot times it is handed, and the dumps it is asked for, are
// kept in memory; the network metrics are read from the machine it runs on (/proc/net/dev). It holds no
// SMTP settings, master databases or stored procedures until told, so it answers none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using BRARENEX.Provisioning.Endpoints.WebsiteManagerService;
using HCFreelanceWrapper.NClasses;

namespace BRARENEX.Stubs.WebsiteManagerAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WebsiteManagerAgentStandIn : IWebsiteManagerService
    {
        #region Class Variables

        private readonly string _sitesFolder;
        private readonly object _lock = new object();
        private string _backupFolder;
        private readonly Dictionary<int, HcBackupState> _states = new Dictionary<int, HcBackupState>();
        private readonly Dictionary<string, HcBackupState> _tasks = new Dictionary<string, HcBackupState>();

        public string LoginsPassword { get; private set; }
        public List<string> Tokens { get; } = new List<string>();
        public List<ProtectedDirUpload> ProtectedDirectories { get; } = new List<ProtectedDirUpload>();
        public Dictionary<int, DateTime?> MonitoredTemplates { get; } = new Dictionary<int, DateTime?>();

        #endregion

        public WebsiteManagerAgentStandIn(string sitesFolder)
        {
            _sitesFolder = sitesFolder;
        }

        private List<string> Sites()
        {
            return Directory.Exists(_sitesFolder) ? Directory.GetDirectories(_sitesFolder).OrderBy(d => d, StringComparer.Ordinal).ToList() : new List<string>();
        }

        private static string Local(string path)
        {
            return (path ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
        }

        #region Sites and tasks

        public HcCpWebsite[] GetServerListForAdminTools()
        {
            return Sites().Select(Site).ToArray();
        }

        private static HcCpWebsite Site(string folder)
        {
            return new HcCpWebsite { Url = Path.GetFileName(folder), ApplicationPath = folder, IIS = new HcCpIisSite { SiteId = Math.Abs(folder.GetHashCode() % 1000), LogFileDirectory = Path.Combine(folder, "logs") } };
        }

        public string DumpDatabases()
        {
            var taskId = Guid.NewGuid().ToString();
            lock (_lock) _tasks[taskId] = new HcBackupState { Progress = 100, Message = "No databases to dump" };
            return taskId;
        }

        public HcBackupState GetTaskState(string taskId)
        {
            lock (_lock) return _tasks.TryGetValue(taskId ?? string.Empty, out var state) ? state : new HcBackupState { ErrorCode = true, Message = "No task " + taskId };
        }

        public void BackupLogins(string password)
        {
            LoginsPassword = password;
        }

        public HcCpWebsiteInfo[] GetWebsitesName(string backupPath, string url, string applicationPath)
        {
            _backupFolder = Local(backupPath);
            return Sites().Select(Site)
                .Where(s => (url == null || s.Url == url) && (applicationPath == null || s.ApplicationPath == applicationPath))
                .Select(s => new HcCpWebsiteInfo { HcCpWebsite = s })
                .ToArray();
        }

        #endregion

        #region Website backups

        public void BackupDirectoryState(int index)
        {
            lock (_lock) _states.Remove(index);
        }

        public void BackupDirectoryStart(int index)
        {
            Backup(index, "Current.");
        }

        public void BackupDirectorySyncStart(int index, bool isDedicated)
        {
            Backup(index, "Orginal.");
        }

        /// <summary>
        /// Copies the site's folder into the backup folder under the prefix and its URL.
        /// </summary>
        private void Backup(int index, string prefix)
        {
            var sites = Sites();
            if (index < 0 || index >= sites.Count || _backupFolder == null)
            {
                lock (_lock) _states[index] = new HcBackupState { ErrorCode = true, Message = "No website " + index };
                return;
            }
            var target = Path.Combine(_backupFolder, prefix + Path.GetFileName(sites[index]));
            Copy(sites[index], target);
            lock (_lock) _states[index] = new HcBackupState { Progress = 100, Message = Path.GetFileName(sites[index]) + " copied to " + target };
        }

        private static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source)) File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (var folder in Directory.GetDirectories(source)) Copy(folder, Path.Combine(target, Path.GetFileName(folder)));
        }

        public HcBackupState GetBackupStateCurrent(int index)
        {
            lock (_lock) return _states.TryGetValue(index, out var state) ? state : null;
        }

        public void BackupProtectedDirectories(ProtectedDirUpload[] directories)
        {
            lock (_lock) ProtectedDirectories.AddRange(directories ?? new ProtectedDirUpload[0]);
        }

        public void SaveDnsDetailsToken(string dnsToken)
        {
            lock (_lock) Tokens.Add(dnsToken);
        }

        public void SaveAppInfo(string applicationInfoToken)
        {
            lock (_lock) Tokens.Add(applicationInfoToken);
        }

        public void SaveWebsiteTemplateMonitor(int websiteTemplateId)
        {
            lock (_lock) if (!MonitoredTemplates.ContainsKey(websiteTemplateId)) MonitoredTemplates[websiteTemplateId] = null;
        }

        public void SaveBootTimeMeasured(int websiteTemplateId, DateTime measured)
        {
            lock (_lock) MonitoredTemplates[websiteTemplateId] = measured;
        }

        #endregion

        #region Measurements

        public RbxZalbeFenNetworkMetricsDto[] GetNetworkMetrics()
        {
            if (!File.Exists("/proc/net/dev")) return new RbxZalbeFenNetworkMetricsDto[0];
            return File.ReadAllLines("/proc/net/dev").Skip(2)
                .Select(l => l.Split(':'))
                .Where(p => p.Length == 2)
                .Select(p => new { Name = p[0].Trim(), Values = p[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) })
                .Select(p => new RbxZalbeFenNetworkMetricsDto { InterfaceName = p.Name, BytesReceived = long.Parse(p.Values[0]), BytesSent = long.Parse(p.Values[8]) })
                .ToArray();
        }

        public string[] GetSmtpInformation()
        {
            return null;
        }

        public HcMasterDatabase[] GetMasterDatabaseDetailsFromNDev()
        {
            return new HcMasterDatabase[0];
        }

        public string[] GetStoredProcedures(string databaseName)
        {
            return new string[0];
        }

        #endregion
    }
}
