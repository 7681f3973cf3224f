namespace BRARENEX.Provisioning.Endpoints.WebsiteManagerService {

    /// <summary>
    /// The sites' agent of a server (website manager): backs up its websites (each by its index in the list
    /// GetWebsitesName answers, started, synced and polled), its logins and databases, and keeps the tokens and
    /// measurements a server backup hands it; reads the server's SMTP settings, network traffic and master databases.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebsiteManagerService.IWebsiteManagerService")]
    public interface IWebsiteManagerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetServerListForAdminTools", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetServerListForAdminToolsResponse")]
        HCFreelanceWrapper.NClasses.HcCpWebsite[] GetServerListForAdminTools();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/DumpDatabases", ReplyAction="http://tempuri.org/IWebsiteManagerService/DumpDatabasesResponse")]
        string DumpDatabases();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetTaskState", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetTaskStateResponse")]
        HCFreelanceWrapper.NClasses.HcBackupState GetTaskState(string taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/BackupLogins", ReplyAction="http://tempuri.org/IWebsiteManagerService/BackupLoginsResponse")]
        void BackupLogins(string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetWebsitesName", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetWebsitesNameResponse")]
        HCFreelanceWrapper.NClasses.HcCpWebsiteInfo[] GetWebsitesName(string backupPath, string url, string applicationPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/BackupDirectoryState", ReplyAction="http://tempuri.org/IWebsiteManagerService/BackupDirectoryStateResponse")]
        void BackupDirectoryState(int index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/BackupDirectoryStart", ReplyAction="http://tempuri.org/IWebsiteManagerService/BackupDirectoryStartResponse")]
        void BackupDirectoryStart(int index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/BackupDirectorySyncStart", ReplyAction="http://tempuri.org/IWebsiteManagerService/BackupDirectorySyncStartResponse")]
        void BackupDirectorySyncStart(int index, bool isDedicated);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetBackupStateCurrent", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetBackupStateCurrentResponse")]
        HCFreelanceWrapper.NClasses.HcBackupState GetBackupStateCurrent(int index);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/BackupProtectedDirectories", ReplyAction="http://tempuri.org/IWebsiteManagerService/BackupProtectedDirectoriesResponse")]
        void BackupProtectedDirectories(HCFreelanceWrapper.NClasses.ProtectedDirUpload[] directories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/SaveDnsDetailsToken", ReplyAction="http://tempuri.org/IWebsiteManagerService/SaveDnsDetailsTokenResponse")]
        void SaveDnsDetailsToken(string dnsToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/SaveAppInfo", ReplyAction="http://tempuri.org/IWebsiteManagerService/SaveAppInfoResponse")]
        void SaveAppInfo(string applicationInfoToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/SaveWebsiteTemplateMonitor", ReplyAction="http://tempuri.org/IWebsiteManagerService/SaveWebsiteTemplateMonitorResponse")]
        void SaveWebsiteTemplateMonitor(int websiteTemplateId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/SaveBootTimeMeasured", ReplyAction="http://tempuri.org/IWebsiteManagerService/SaveBootTimeMeasuredResponse")]
        void SaveBootTimeMeasured(int websiteTemplateId, System.DateTime measured);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetNetworkMetrics", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetNetworkMetricsResponse")]
        HCFreelanceWrapper.NClasses.RbxZalbeFenNetworkMetricsDto[] GetNetworkMetrics();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetSmtpInformation", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetSmtpInformationResponse")]
        string[] GetSmtpInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetMasterDatabaseDetailsFromNDev", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetMasterDatabaseDetailsFromNDevResponse")]
        HCFreelanceWrapper.NClasses.HcMasterDatabase[] GetMasterDatabaseDetailsFromNDev();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebsiteManagerService/GetStoredProcedures", ReplyAction="http://tempuri.org/IWebsiteManagerService/GetStoredProceduresResponse")]
        string[] GetStoredProcedures(string databaseName);
    }
}
