/*
 * Plain settings holders for cluster server roles: every class carries provider lists or feature
 * flags plus an active flag, an owner id and a role-configured flag, and the two marked with
 * XmlRoot are shaped for XmlSerializer under a Settings root element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ClusterConfigurations
{
    [XmlRoot(ElementName = "Settings")]
    public class WinClusterWeb
    {
        /// <summary>
        /// XmlIgnore keeps IsActive, OwnerId and ServerRoleConfigured out of the serialized
        /// Settings XML, so after deserialization they hold their defaults (false, 0) until code
        /// sets them.
        /// </summary>
        [XmlIgnore]
        public bool IsActive { get; set; }

        public string FtpAccount { get; set; }

        public bool OdbcDsn { get; set; }

        public bool IpBaseDomain { get; set; }

        public bool DedicatedSsl { get; set; }

        public bool SharedSsl { get; set; }

        public bool AclAdjustments { get; set; }

        public bool PrivateFolders { get; set; }

        public bool IsStatisticSite { get; set; }

        public string StatisticSite { get; set; }

        public bool Php { get; set; }

        public bool Perl { get; set; }

        public bool DotNet { get; set; }

        public bool ColdFusionMx { get; set; }

        [XmlIgnore]
        public int OwnerId { get; set; }

        [XmlIgnore]
        public bool ServerRoleConfigured { get; set; }

        public string DefaultDocuments { get; set; }
    }

    /// <summary>
    /// With no XmlRoot or XmlIgnore, XmlSerializer would write every property of this class under
    /// an element named after the class.
    /// </summary>
    public class LinClusterDns
    {
        public LinClusterDns()
        {
        }

        /// <summary>
        /// The empty constructor leaves this list null, so callers must assign it before adding
        /// providers.
        /// </summary>
        public List<string> DnsProvidersList { get; set; }

        public bool IsActive { get; set; }

        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; }
    }

    public class LinClusterMail
    {
        public LinClusterMail()
        {
        }

        public List<string> MailProvidersList { get; set; }

        public bool IsActive { get; set; }

        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; }
    }

    public class LinClusterDatabase
    {
        public LinClusterDatabase()
        {
        }

        public List<string> DatabaseProvidersList { get; set; }

        public bool IsActive { get; set; }

        public int OwnerId { get; set; }

        public bool ServerRoleConfigured { get; set; }
    }

    /// <summary>
    /// Shares the Settings root name with WinClusterWeb, but here IsActive and OwnerId are
    /// serialized and only ServerRoleConfigured is ignored.
    /// </summary>
    [XmlRoot(ElementName = "Settings")]
    public class LinClusterVirtualization
    {
        public LinClusterVirtualization()
        {
        }

        public List<string> VirtualizationProvidersList { get; set; }

        public bool IsActive { get; set; }

        public bool IsDvd { get; set; }

        public bool IsInternalNetwork { get; set; }

        public int OwnerId { get; set; }

        [XmlIgnore]
        public bool ServerRoleConfigured { get; set; }

        public bool RepositoryManagement { get; set; }
    }
}
