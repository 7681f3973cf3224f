/*
 * Gives Linux hosts the server-info endpoint contract, built on LinuxBase. None of these members
 * call the agent helpers they inherit. Each one answers with a fixed value instead of contacting a
 * host. The key-pair and script requests answer with a message saying Linux does not support them.
 */
using System;
using System.Management;
using System.ServiceModel.Description;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;
using BRARENEX.Provisioning.Endpoints.Linux;

using BRARENEX.Provisioning.Endpoints.Interfaces;
using System.ServiceModel;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// Implements IServerInfoEndpoint and IDisposable, so it can stand wherever those interfaces
    /// are expected. From LinuxBase it inherits the helpers that build packets, post them and read
    /// results.
    /// </summary>
    public class LinServerInfoEndpoint : LinuxBase, IServerInfoEndpoint, IDisposable
    {
        private ServiceDetailDto _serviceDetail;
    public void ConnectTo(ServiceDetailDto serviceDetail) { }
    public ServerInfoPDto GetServerInfo(ServerInfoPDto serverInfo) {
      return null;
    }
    public SystemServicesPDto GetAllSystemServices() {
      return null;
    }
    public SystemServicePDto StopSystemServices(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }

    public SystemServicePDto StartSystemServices(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }

    public SystemServicePDto PauseSystemServices(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }

    public SystemServicePDto ContinueSystemServices(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }

    public SystemServicePDto RestartSystemServices(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }
    public SystemServicePDto SetServiceStatus(
      SystemServicePDto serviceStatusInfo) {
      return null;
    }
    public ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool) {
      return null;
    }

    public string GetInstallerPath() { return null; }

    public RbxServerSummaryPDto RbxAnalyzeWebServer(
      string backupPath,
      bool webEnabled,
      bool databaseEnabled) {
      return null;
    }

    public bool SetSSUPDate(string SetSSUPDate) { return true; }

    public RamSummaryPDto GetRamUsageSummary() {
      return null;
    }

    public SystemSummaryPDto GetProcessorUsageSummary() {
      return null;
    }

    public SystemPDto GetServerSummary() { return null; }

        public StatusPDto RestartServer() { return null; }

        /// <summary>
        /// The Linux endpoint has no server-info agent to keep a key pair: it answers a failure.
        /// </summary>
        public StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent)
        {
            // IsSucceed is false and the reason is in StatusMessage, so callers must check
            // IsSucceed. StatusCode is never set here, so it keeps the value a new StatusPDto
            // starts with. None of the three arguments are read.
            return new StatusPDto { IsSucceed = false, StatusMessage = "No key pairs are kept on a Linux server" };
        }

        /// <summary>
        /// The Linux endpoint has no server-info agent to run a PowerShell script: it answers a failure.
        /// </summary>
        public string RunScript(string scriptName, string[] arguments)
        {
            // The message comes back in place of script output, and no exception is thrown. The
            // script name and arguments are not read.
            return "No PowerShell scripts are run on a Linux server";
        }
        /// <summary>
        /// This single-argument overload of RbxAnalyzeWebServer is the one chosen when a caller
        /// passes only a backup path.
        /// </summary>
        public RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath)
        {
            return default(RbxServerSummaryPDto);
        }
    public void Dispose() { }
  }
}
