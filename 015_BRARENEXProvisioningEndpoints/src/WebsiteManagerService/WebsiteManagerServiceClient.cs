namespace BRARENEX.Provisioning.Endpoints.WebsiteManagerService {

    public class WebsiteManagerServiceClient : System.ServiceModel.ClientBase<IWebsiteManagerService>, IWebsiteManagerService {

        public WebsiteManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public HCFreelanceWrapper.NClasses.HcCpWebsite[] GetServerListForAdminTools() {
            return base.Channel.GetServerListForAdminTools();
        }
        
        public string DumpDatabases() {
            return base.Channel.DumpDatabases();
        }
        
        public HCFreelanceWrapper.NClasses.HcBackupState GetTaskState(string taskId) {
            return base.Channel.GetTaskState(taskId);
        }
        
        public void BackupLogins(string password) {
            base.Channel.BackupLogins(password);
        }
        
        public HCFreelanceWrapper.NClasses.HcCpWebsiteInfo[] GetWebsitesName(string backupPath, string url, string applicationPath) {
            return base.Channel.GetWebsitesName(backupPath, url, applicationPath);
        }
        
        public void BackupDirectoryState(int index) {
            base.Channel.BackupDirectoryState(index);
        }
        
        public void BackupDirectoryStart(int index) {
            base.Channel.BackupDirectoryStart(index);
        }
        
        public void BackupDirectorySyncStart(int index, bool isDedicated) {
            base.Channel.BackupDirectorySyncStart(index, isDedicated);
        }
        
        public HCFreelanceWrapper.NClasses.HcBackupState GetBackupStateCurrent(int index) {
            return base.Channel.GetBackupStateCurrent(index);
        }
        
        public void BackupProtectedDirectories(HCFreelanceWrapper.NClasses.ProtectedDirUpload[] directories) {
            base.Channel.BackupProtectedDirectories(directories);
        }
        
        public void SaveDnsDetailsToken(string dnsToken) {
            base.Channel.SaveDnsDetailsToken(dnsToken);
        }
        
        public void SaveAppInfo(string applicationInfoToken) {
            base.Channel.SaveAppInfo(applicationInfoToken);
        }
        
        public void SaveWebsiteTemplateMonitor(int websiteTemplateId) {
            base.Channel.SaveWebsiteTemplateMonitor(websiteTemplateId);
        }
        
        public void SaveBootTimeMeasured(int websiteTemplateId, System.DateTime measured) {
            base.Channel.SaveBootTimeMeasured(websiteTemplateId, measured);
        }
        
        public HCFreelanceWrapper.NClasses.RbxZalbeFenNetworkMetricsDto[] GetNetworkMetrics() {
            return base.Channel.GetNetworkMetrics();
        }
        
        public string[] GetSmtpInformation() {
            return base.Channel.GetSmtpInformation();
        }
        
        public HCFreelanceWrapper.NClasses.HcMasterDatabase[] GetMasterDatabaseDetailsFromNDev() {
            return base.Channel.GetMasterDatabaseDetailsFromNDev();
        }
        
        public string[] GetStoredProcedures(string databaseName) {
            return base.Channel.GetStoredProcedures(databaseName);
        }
    }
}
