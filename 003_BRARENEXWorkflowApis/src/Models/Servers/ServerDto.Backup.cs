using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// What a backup of the server (RbxBackupTransaction.PerformServerBackup) reads of it: the sites the
    /// backup copies (the NexusDev and NexusWeb sites of its MWS user), the two MySQL databases it records,
    /// its backup allowance and note, and the websites, SMTP service and backup version it holds.
    /// </summary>
    public partial class ServerDto
    {
        #region Backup

        /// <summary>
        /// The MWS user of the NexusDev site; the databases are dumped only when it is set.
        /// </summary>
        public int? NexusDevMwsUserId { get; set; }

        public string NexusDevMwsSiteRoot { get; set; }

        public string NexusDevNickName { get; set; }

        public string NexusWebMwsSiteRoot { get; set; }

        public string NexusWebNickName { get; set; }

        /// <summary>
        /// True: the PCP (.NET) site is backed up; false (unless set): the WordPress sites.
        /// </summary>
        public bool? IsDotNetWebsite { get; set; } = false;

        /// <summary>
        /// The two databases the backup records; none known unless set.
        /// </summary>
        public ServerMySqlDetailDto NexusDevMySql { get; set; } = new ServerMySqlDetailDto();

        public ServerMySqlDetailDto RbxMySql { get; set; } = new ServerMySqlDetailDto();

        /// <summary>
        /// The server's level; shared unless set.
        /// </summary>
        public ServerSpecificationsDto Specifications { get; set; } = new ServerSpecificationsDto { Specifications = new ServerLevelDto { Id = (int)BRARENEX.Workflow.Apis.Constants.Constants.ServerLevelsId.Shared, Name = "Shared" } };

        public ServerSiteRoleDto NexusDev { get; set; }

        public ServerSiteRoleDto NexusWeb { get; set; }

        public string BackupDetails { get; set; }

        /// <summary>
        /// The backup space the server is allowed, in MB.
        /// </summary>
        public long BackupSpaceMB { get; set; }

        /// <summary>
        /// The version number of the server's last backup.
        /// </summary>
        public int CurrentRsBackupVersbe { get; set; }

        public IList<ServerBackupWebsiteDto> Websites { get; set; } = new List<ServerBackupWebsiteDto>();

        public SmtpServicesDto SmtpService { get; set; }

        #endregion
    }

    /// <summary>
    /// A MySQL database of the server: where it is and how it is reached.
    /// </summary>
    public class ServerMySqlDetailDto
    {
        public string DatabaseName { get; set; }
        public string InventoryDatabaseType { get; set; }
        public string Host { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
    }

    /// <summary>
    /// The server's level (Specifications.Id, one of Constants.ServerLevelsId).
    /// </summary>
    public class ServerSpecificationsDto
    {
        public ServerLevelDto Specifications { get; set; }
    }

    public class ServerLevelDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A site role of the server (NexusDev, NexusWeb) and the root of its site.
    /// </summary>
    public class ServerSiteRoleDto
    {
        public int Id { get; set; }
        public ServerSiteSpecificationsDto Specifications { get; set; }
    }

    public class ServerSiteSpecificationsDto
    {
        public string SiteRoot { get; set; }
    }

    /// <summary>
    /// A website the server holds, as its backup records it.
    /// </summary>
    public class ServerBackupWebsiteDto
    {
        public int Id { get; set; }
        public string Url { get; set; }
        public string ApplicationPath { get; set; }
        public string InstalledLocation { get; set; }
        public int IisIdentifier { get; set; }
        public bool IsVirtualSubDomain { get; set; }
        public int DatabaseId { get; set; }
        public IList<ServerBackupWebsiteTemplateDto> WebsiteTemplates { get; set; }
    }

    public class ServerBackupWebsiteTemplateDto
    {
        public int Id { get; set; }
        public int Websiteid { get; set; }
    }

    /// <summary>
    /// The SMTP service of the server.
    /// </summary>
    public class SmtpServicesDto
    {
        public string Host { get; set; }
        public bool IsActive { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public bool IsSslEnabled { get; set; }
    }

    /// <summary>
    /// What one backup of a server holds: its version and note, the databases, the disk space used
    /// against the allowance, the uploaded files, the websites and the DNS details.
    /// </summary>
    public class DiskBackupDetailsDto
    {
        public int VersionNo { get; set; }
        public string BackupNote { get; set; }
        public DatabaseBackupDetail[] DatabaseBackups { get; set; }
        public DatabaseBackupDetail DatabaseBackup { get; set; }
        public DiskSpaceBackupDetail[] DiskSpaceBackups { get; set; }
        public S3BackupFileDto Files { get; set; }
        public WebsiteBackupDetail[] WebsitesBackups { get; set; }
        public WebsiteBackupDetail[] WebsitesBackup { get; set; }
        public List<WebsiteBackupDetail> WebsitesBackupsDetail { get; set; }
        public DnsDetailDto DnsDetails { get; set; }
        public BRARENEX.Workflow.Apis.Models.IO.UploadFileRequestDto DbProceduresDump { get; set; }
    }

    public class DatabaseBackupDetail
    {
        public string DatabaseName { get; set; }
        public string DatabaseType { get; set; }
        public string ServerURL { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string CloudServerUrl { get; set; }
        public string CloudUserName { get; set; }
        public string CloudUserPassword { get; set; }
        public string CloudGoldenSqlPassword { get; set; }
        public string CloudLocation { get; set; }
    }

    /// <summary>
    /// The backup space allowed and used, in MB.
    /// </summary>
    public class DiskSpaceBackupDetail
    {
        public long DiskSpaceBackUpAllowance { get; set; }
        public long DiskSpaceBackUpUsed { get; set; }
    }

    /// <summary>
    /// Where the server's files were uploaded.
    /// </summary>
    public class S3BackupFileDto
    {
        public string ServerBucketName { get; set; }
        public string ServerBackUpPath { get; set; }
        public string CdnServerBackUpPath { get; set; }
    }

    public class WebsiteBackupDetail
    {
        public string BackupServer { get; set; }
        public string BackupPath { get; set; }
        public string BackupPathCur { get; set; }
        public string BackupPathOrg { get; set; }
        public string WebsiteUrl { get; set; }
        public string LogPath { get; set; }
        public string WebsiteType { get; set; }
    }

    public class DnsDetailDto
    {
        public string Sha1UserName { get; set; }
        public string Sha256UserPassword { get; set; }
        public string DnsUrl { get; set; }
        public int HostId { get; set; }
    }

    /// <summary>
    /// An FTP user of a site role, read from the httpd.usr beside the site.
    /// </summary>
    public class ServerFtpDetailDto
    {
        public int RoleId { get; set; }
        public string UserName { get; set; }
        public bool IsActive { get; set; }
        public int MappedtoRole { get; set; }
        public string LastLoginTime { get; set; }
        public string LastFailureTime { get; set; }
        public int FailureCount { get; set; }
    }
}
