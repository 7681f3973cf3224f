namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    /// <summary>
    /// Linux web cluster settings; unset flags stay false and strings null.
    /// </summary>
    public class LinClusterWeb
    {
        public bool IsActive { get; set; }
        public string FtpAccount { get; set; }
        public bool IpBaseDomain { get; set; }
        public bool DedicatedSsl { get; set; }
        public bool SniEnabled { get; set; }
        public bool SharedSsl { get; set; }
        public bool CronJobs { get; set; }
        public bool AclAdjustments { get; set; }
        public bool IsStatisticSite { get; set; }
        public string StatisticSite { get; set; }
        public bool Php { get; set; }
        public bool Perl { get; set; }
        public int OwnerId { get; set; }
        public bool ServerRoleConfigured { get; set; }
        public string DefaultDocuments { get; set; }
    }
}
