using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace HCFreelanceWrapper
{
    /// <summary>
    /// The kind of an error a server backup logs.
    /// </summary>
    public enum ErrorType
    {
        HCSolutionException,
        HCApplicationException
    }
}

namespace HCFreelanceWrapper.NClasses
{
    /// <summary>
    /// The requests and answers a server backup (RbxBackupTransaction) exchanges with the upload services
    /// (files to the bucket, DNS and application details to tokens) and the sites' agent, as JSON.
    /// </summary>
    public abstract class HcJsonMessage
    {
        public string GetJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// An error a backup logs: its message and kind.
    /// </summary>
    public class ErrorDetailDto
    {
        public string ErrorMessage { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    #region Upload to the bucket

    /// <summary>
    /// Uploads the folder SourcePath to the bucket under Name (OperationType: what the receiver does with it).
    /// </summary>
    public class HcRqAmazonFile : HcJsonMessage
    {
        public HcRqAmazonFile(string bucketName, string sourcePath, string name, string operationType)
        {
            BucketName = bucketName;
            SourcePath = sourcePath;
            Name = name;
            OperationType = operationType;
        }

        public string BucketName { get; set; }
        public string SourcePath { get; set; }
        public string Name { get; set; }
        public string OperationType { get; set; }
        public List<Tuple<int, string>> Servers { get; set; }
        public HcRqNexusDev NexusDev { get; set; }
        public bool AddToDnsServer { get; set; }
        public string BackupMode { get; set; }
        public bool ZipFiles { get; set; }
        public string ZipFileName { get; set; }
    }

    /// <summary>
    /// The site an upload comes from and the status page it keeps (PCP.html).
    /// </summary>
    public class HcRqNexusDev
    {
        public bool cylanorDeploymentExeption { get; set; }
        public bool selnovelPurgeExeption { get; set; }
        public bool selnovelCdnExeption { get; set; }
        public string statusViewerUrl { get; set; }
        public string SiteRoot { get; set; }
        public string FileName { get; set; }
        public bool IsPcp { get; set; }
        public bool IsCopySourceCode { get; set; }
        public string Password { get; set; }
        public string PcpStatusViewerPath { get; set; }
        public string W3SvcPath { get; set; }
        public string siteUrl { get; set; }
    }

    /// <summary>
    /// The result of a call to an upload service.
    /// </summary>
    public class HcRsResult
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// The receiver's answer to an upload: the token of the uploaded file and its size in bytes.
    /// </summary>
    public class HcRsAmazonFile
    {
        public HcRsResult Result { get; set; }
        public string FileToken { get; set; }
        public long FileSize { get; set; }
    }

    #endregion

    #region Details to tokens

    public class HcDcUploadDnsDetailsToToken : HcJsonMessage
    {
        public HcCpDnsDetails Content { get; set; }
        public string UploadUrl { get; set; }
    }

    public class HcDcUploadDnsDetailsToTokenResponse
    {
        public HcRsResult Result { get; set; }
        public string DnsToken { get; set; }
    }

    public class HcDcUploadApplicationInfoBaseToToken : HcJsonMessage
    {
        public HcCpApplicationInfo Content { get; set; }
        public string UploadUrl { get; set; }
    }

    public class HcDcUploadApplicationInfoBaseToTokenResponse
    {
        public HcRsResult Result { get; set; }
        public string ApplicationInfoBaseToken { get; set; }
    }

    #endregion

    #region The sites' agent

    /// <summary>
    /// A website the agent holds, with what its backup keeps beside the files.
    /// </summary>
    public class HcCpWebsiteInfo
    {
        public HcCpWebsite HcCpWebsite { get; set; }
        public List<HcCpProtectedDirectory> ProtectedDirectories { get; set; }
        public HcCpDnsDetails DnsDetails { get; set; }
        public HcCpApplicationInfo AppInfo { get; set; }
        public HcCpWebsiteTemplates WebsiteTemplate { get; set; }
        public HcCpBootTime BootTimeMeasured { get; set; }
    }

    public class HcCpWebsite
    {
        public string Url { get; set; }
        public string ApplicationPath { get; set; }
        public HcCpIisSite IIS { get; set; }
    }

    /// <summary>
    /// The IIS site of a website: its id and the folder its logs are written under.
    /// </summary>
    public class HcCpIisSite
    {
        public int SiteId { get; set; }
        public string LogFileDirectory { get; set; }

        /// <summary>
        /// The folder of the site's logs: W3SVC and the site id under the log folder.
        /// </summary>
        public string GetLogLocation()
        {
            return (LogFileDirectory ?? string.Empty).TrimEnd('\\') + "\\W3SVC" + SiteId;
        }
    }

    public enum HcAuthenticationMethod
    {
        [Description("Basic")]
        Basic,
        [Description("Digest")]
        Digest
    }

    public class HcCpProtectedDirectory
    {
        public string ProtectedPath { get; set; }
        public string UserID { get; set; }
        public string UserPassword { get; set; }
        public string UserPassword2 { get; set; }
        public HcAuthenticationMethod HcAuthenticationMethod { get; set; }
        public string Realm { get; set; }
    }

    /// <summary>
    /// A protected directory of a site (its path under the site) sent to the agent's backup.
    /// </summary>
    public class ProtectedDirUpload
    {
        public string Path { get; set; }
        public string UserId { get; set; }
        public string UserPass { get; set; }
        public string UserPass2 { get; set; }
        public string Method { get; set; }
        public string Realm { get; set; }
    }

    public class HcCpDnsDetails
    {
        public string Sha1UserName { get; set; }
        public string Sha256UserPassword { get; set; }
        public string DnsUrl { get; set; }
        public int HcCpHostId { get; set; }
    }

    public class HcCpApplicationInfo
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }

    public class HcCpWebsiteTemplates
    {
        public List<string> HcWebsiteTemplate { get; set; }
    }

    public class HcCpBootTime
    {
        public string BootTimeMeasured { get; set; }
    }

    /// <summary>
    /// Where the agent's backup of a site stands: its progress (100: done) or an error.
    /// </summary>
    public class HcBackupState
    {
        public bool ErrorCode { get; set; }
        public int? Progress { get; set; }
        public string Message { get; set; }
    }

    #endregion

    #region Measurements

    /// <summary>
    /// The traffic of one network interface of the server, in bytes.
    /// </summary>
    public class RbxZalbeFenNetworkMetricsDto
    {
        public string InterfaceName { get; set; }
        public long BytesReceived { get; set; }
        public long BytesSent { get; set; }
    }

    /// <summary>
    /// A master database the sites' agent knows of: its id, where it is hosted and how it is reached.
    /// </summary>
    public class HcMasterDatabase
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public HcMasterDatabaseWeb Web { get; set; }
        public string GoldenSqlPassword { get; set; }
        public string Location { get; set; }
    }

    public class HcMasterDatabaseWeb
    {
        public string Host { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// What an authentication method is called (its Description).
    /// </summary>
    public static class HcAuthenticationMethodExtensions
    {
        public static string GetDescription(this HcAuthenticationMethod method)
        {
            var field = typeof(HcAuthenticationMethod).GetField(method.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? method.ToString() : attribute.Description;
        }
    }

    #endregion
}
