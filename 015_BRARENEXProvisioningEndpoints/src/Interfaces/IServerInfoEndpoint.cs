using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ServerInfo;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// this contract holds all the service operations exposed by Server Info class.
    /// </summary>
    public interface IServerInfoEndpoint : IDisposable
    {
        /// <summary>
        /// this method connects to service endpoint.
        /// </summary>
        /// <param name="serviceDetail">object contains service endpoint settings. endpoint could be replicated, external or local.</param>
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// fetches basic server information
        /// </summary>
        /// <param name="serverInfo">Server URL.</param>
        /// <returns>Server information.</returns>
        ServerInfoPDto GetServerInfo(ServerInfoPDto serverInfo);

        /// <summary>
        /// gets a list of all services are running on the system
        /// </summary>
        /// <returns>object contains list of services.</returns>
        SystemServicesPDto GetAllSystemServices();

        /// <summary>
        /// stops a specified service
        /// </summary>
        /// <param name="serviceStatusInfo">service object which needs to be taken down.</param>
        /// <returns>service object.</returns>
        SystemServicePDto StopSystemServices(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// starts a specified service if its stopped.
        /// </summary>
        /// <param name="serviceStatusInfo">object contains service identity needs to be started.</param>
        /// <returns>service object.</returns>
        SystemServicePDto StartSystemServices(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// pauses a specified service.
        /// </summary>
        /// <param name="serviceStatusInfo">object contains service identity needs to be paused.</param>
        /// <returns>service object.</returns>
        SystemServicePDto PauseSystemServices(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// continues a paused service.
        /// </summary>
        /// <param name="serviceStatusInfo">object contains service identity needs to be continued.</param>
        /// <returns>service object.</returns>
        SystemServicePDto ContinueSystemServices(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// restarts a service.
        /// </summary>
        /// <param name="serviceStatusInfo">object contains service identity needs to be restarted.</param>
        /// <returns>service object.</returns>
        SystemServicePDto RestartSystemServices(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// sets the service status to Stop, Start, Restart, Pause or Continue.
        /// </summary>
        /// <param name="serviceStatusInfo">object needs to set to a specific status.</param>
        /// <returns>service object.</returns>
        SystemServicePDto SetServiceStatus(SystemServicePDto serviceStatusInfo);

        /// <summary>
        /// gets application pool process information.
        /// </summary>
        /// <param name="applicationPool">system.pool process for recycling.</param>
        /// <returns>application pool process related information such as memory usage, processor usage.</returns>
        ProcessInfoPDto GetAppPoolProcessInfo(string applicationPool);

        /// <summary>
        /// checks if the setup file exists or not
        /// </summary>
        /// <returns>file path</returns>
        string GetInstallerPath();

        /// <summary>
        /// checks based on the site details and returns the size , total required space to onboard the server
        /// </summary>
        /// <param name="backupPath">path of the backup.</param>
        /// <param name="webEnabled">whether the web part is analyzed.</param>
        /// <param name="databaseEnabled">whether the database part is analyzed.</param>
        RbxServerSummaryPDto RbxAnalyzeWebServer(string backupPath,bool webEnabled,bool databaseEnabled);

        /// <summary>
        /// It sets the date to the service pack update registry key and is used in DotNetUpdate.ps1
        /// this is used during the service pack update process.
        /// </summary>
        /// <param name="SetSSUPDate">uses the RobotContainer as string</param>
        /// <returns>bool</returns>
        bool SetSSUPDate(string SetSSUPDate);
        
        /// <summary>
        /// Retrieves the current RAM usage of the server on which the service is running. 
        /// It uses Get-WmiObject -Class Win32_OperatingSystem to retrieve the Free Physical Memory
        /// </summary>
        /// <returns>RamSummaryPDto (server information based on the users)</returns>
        RamSummaryPDto GetRamUsageSummary();


        /// <summary>
        /// Retrieves the current processor usage of the server on which the service is running. 
        /// It uses Get-Counter -Counter "\Processor(_Total)\% Processor Time" to retrieve the current percentage load on the processor
        /// </summary>
        /// <returns>SystemSummaryPDto (server information based on the users)</returns>
        SystemSummaryPDto GetProcessorUsageSummary();

        /// <summary>
        /// Gets the current list of users in an active telecommute/ops session
        /// Checks if the users are connected on the server1 or server2, or loginany
        /// returns the list of users which are not connected
        /// used in LogOff script.
        /// Executed as Backup Scheduled Task on all hosts once a day
        /// </summary>
        /// <returns>SystemPDto (server information based on the users)</returns>
        SystemPDto GetServerSummary();

        /// <summary>
        /// Get the server IP address of the container it is connected to
        /// Restarts the sever
        /// </summary>
        /// <returns>success or failure.</returns>
        StatusPDto RestartServer();

        /// <summary>
        /// Keeps a key pair (its file at the path, with the content) on the server.
        /// </summary>
        StatusPDto SaveKeyPair(string keyPairName, string keyPairPath, string keyPairContent);

        /// <summary>
        /// Runs the named setup script (or the script text) on the server with the arguments; answers its result code.
        /// </summary>
        string RunScript(string scriptName, string[] arguments);
    }
}
