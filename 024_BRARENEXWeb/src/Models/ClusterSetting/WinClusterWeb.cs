/*
 * Holds web-role settings as auto-properties: three strings, an owner id and boolean switches for
 * features and script handlers, none validated or linked here.
 */
namespace BRARENEX.Web.Models.ClusterSetting
{
    public class WinClusterWeb
    {
        public bool IsActive { get; set; }
        public string FtpAccount { get; set; }
        public bool IpBaseDomain { get; set; }
        public bool DedicatedSsl { get; set; }
        public bool SharedSsl { get; set; }
        public bool AclAdjustments { get; set; }
        public bool IsStatisticSite { get; set; }
        /// <summary>
        /// Nothing here ties this to IsStatisticSite, so the flag and the string can disagree.
        /// </summary>
        public string StatisticSite { get; set; }
        public bool Php { get; set; }
        public bool Perl { get; set; }
        public bool DotNet { get; set; }
        public bool ColdFusionMx { get; set; }
        public int OwnerId { get; set; }
        public bool ServerRoleConfigured { get; set; }
        /// <summary>
        /// Like the other strings, this starts null until set, and its expected format is not
        /// defined here.
        /// </summary>
        public string DefaultDocuments { get; set; }
    }
}
