using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.WebsiteManagerService;
using HCFreelanceWrapper.NClasses;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Rbx
{
    /// <summary>
    /// The backups of a server's websites, each by its index in the agent's list: where one stands.
    /// </summary>
    public interface IDevSites
    {
        HcBackupState GetBackupStateCurrent(int index);
    }

    /// <summary>
    /// An agent's answer: its status and what it holds (Object), or its content as read.
    /// </summary>
    public class HcAgentResult<T>
    {
        public HttpStatusCode StatusCode { get; set; }
        public T Object { get; set; }
        public object Content { get; set; }
    }

    /// <summary>
    /// The sites' agent of a server (IWebsiteManagerService at the server's address), as a server backup
    /// (RbxBackupTransaction, Endpoints.Wm and Endpoints.Iw) calls it.
    /// </summary>
    public class WebsiteManagerEndpoint : IDevSites, IDisposable
    {
        #region Fields

        private readonly WebsiteManagerServiceClient _client;

        #endregion

        public WebsiteManagerEndpoint(string hostAddress)
        {
            _client = new WebsiteManagerServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(hostAddress.TrimEnd('/') + ServicePathConstants.WebsiteManagerEndpointService));
        }

        /// <summary>
        /// Milliseconds a call to the agent may take.
        /// </summary>
        public int Timeout
        {
            get { return (int)_client.InnerChannel.OperationTimeout.TotalMilliseconds; }
            set { _client.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds(value); }
        }

        #region Sites and tasks

        public IEnumerable<HcCpWebsite> GetServerListForAdminTools()
        {
            return _client.GetServerListForAdminTools() ?? new HcCpWebsite[0];
        }

        /// <summary>
        /// Starts the dump of the databases; the id of its task answers.
        /// </summary>
        public string DumpDatabases()
        {
            return _client.DumpDatabases();
        }

        public HcBackupState GetTaskState(string taskId)
        {
            return _client.GetTaskState(taskId);
        }

        /// <summary>
        /// The agents whose logins are backed up (this one), each to be called with the backup's password.
        /// </summary>
        public IList<HcAgentResult<WebsiteManagerEndpoint>> BackupLogins()
        {
            return new List<HcAgentResult<WebsiteManagerEndpoint>> { new HcAgentResult<WebsiteManagerEndpoint> { StatusCode = HttpStatusCode.OK, Object = this } };
        }

        public void BackupLogins(string password)
        {
            _client.BackupLogins(password);
        }

        public IList<HcCpWebsiteInfo> GetWebsitesName(string backupPath, string url, string applicationPath)
        {
            return (_client.GetWebsitesName(backupPath, url, applicationPath) ?? new HcCpWebsiteInfo[0]).ToList();
        }

        #endregion

        #region Website backups

        public void BackupDirectoryState(int index)
        {
            _client.BackupDirectoryState(index);
        }

        public void BackupDirectoryStart(int index)
        {
            _client.BackupDirectoryStart(index);
        }

        public void BackupDirectorySyncStart(int index, bool isDedicated)
        {
            _client.BackupDirectorySyncStart(index, isDedicated);
        }

        public HcBackupState GetBackupStateCurrent(int index)
        {
            return _client.GetBackupStateCurrent(index);
        }

        public void BackupProtectedDirectories(ProtectedDirUpload[] directories)
        {
            _client.BackupProtectedDirectories(directories);
        }

        public void SaveDnsDetailsToken(string dnsToken)
        {
            _client.SaveDnsDetailsToken(dnsToken);
        }

        public void SaveAppInfo(string applicationInfoToken)
        {
            _client.SaveAppInfo(applicationInfoToken);
        }

        public void SaveWebsiteTemplateMonitor(int websiteTemplateId)
        {
            _client.SaveWebsiteTemplateMonitor(websiteTemplateId);
        }

        public void SaveBootTimeMeasured(int websiteTemplateId, DateTime measured)
        {
            _client.SaveBootTimeMeasured(websiteTemplateId, measured);
        }

        #endregion

        #region Measurements

        /// <summary>
        /// The traffic of the server's interfaces (Content: a list of RbxZalbeFenNetworkMetricsDto).
        /// </summary>
        public HcAgentResult<object> GetNetworkMetrics()
        {
            return new HcAgentResult<object> { StatusCode = HttpStatusCode.OK, Content = (_client.GetNetworkMetrics() ?? new RbxZalbeFenNetworkMetricsDto[0]).ToList() };
        }

        /// <summary>
        /// The server's SMTP settings: host, status, port, user, password, SSL.
        /// </summary>
        public HcAgentResult<string[]> GetSmtpInformation()
        {
            var settings = _client.GetSmtpInformation();
            return new HcAgentResult<string[]> { StatusCode = settings == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, Object = settings };
        }

        public IEnumerable<HcMasterDatabase> GetMasterDatabaseDetailsFromNDev()
        {
            return _client.GetMasterDatabaseDetailsFromNDev() ?? new HcMasterDatabase[0];
        }

        public string[] GetStoredProcedures(string databaseName)
        {
            return _client.GetStoredProcedures(databaseName) ?? new string[0];
        }

        #endregion

        public void Dispose()
        {
            try
            {
                _client.Close();
            }
            catch (CommunicationException)
            {
                _client.Abort();
            }
            catch (TimeoutException)
            {
                _client.Abort();
            }
        }
    }
}
