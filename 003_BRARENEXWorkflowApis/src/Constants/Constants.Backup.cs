using System.Configuration;

namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// What a server backup (RbxBackupTransaction) uploads and where: the bucket, the folders each part of the
    /// backup is kept under, the upload services (appSettings, each pointing at its service) and the time
    /// each call may take.
    /// </summary>
    public static partial class Constants
    {
        #region Server backup

        public const string NexusDevDirectoryName = "NexusDev";
        public const string NexusWebDirectoryName = "NexusWeb";
        public const string BackupDirectoryName = "Backups";
        public const string proceduesDirectoryName = "Procedures";
        public const string DownloadsDirectoryName = "Downloads";
        public const string WordpressFlag = "Wordpress";

        /// <summary>
        /// What the receiver does with an upload: keeps the folder it is sent (split into chunks).
        /// </summary>
        public const string UploadSelectedDirectoryOperationType = "UploadSelectedDirectory";

        /// <summary>
        /// Milliseconds a call to an upload service may take; an upload of a folder may take longer.
        /// </summary>
        public const int DefaultTimeout = 100000;
        public const int DefaultUploadTimeout = 30 * 60 * 1000;

        public static string AmazonServiceBucket
        {
            get { return ConfigurationManager.AppSettings["RbxBackupBucket"] ?? "rbx-backups"; }
        }

        public static string HCReciever3SplitFileServiceUpload
        {
            get { return ConfigurationManager.AppSettings["RbxFileReceiverUrl"] + "upload"; }
        }

        public static string HCDnsS3DetailsToTokenUploadService
        {
            get { return ConfigurationManager.AppSettings["RbxFileReceiverUrl"] + "dns-details"; }
        }

        public static string HCDnsS3DetailsToTokenWriteService
        {
            get { return ConfigurationManager.AppSettings["RbxFileReceiverUrl"] + "dns-details/write"; }
        }

        public static string HCAISUploadToTokenUploadService
        {
            get { return ConfigurationManager.AppSettings["RbxFileReceiverUrl"] + "application-info"; }
        }

        public static string HCAISWriteToTokenWriteService
        {
            get { return ConfigurationManager.AppSettings["RbxFileReceiverUrl"] + "application-info/write"; }
        }

        /// <summary>
        /// The levels of a server (ServerDto.Specifications).
        /// </summary>
        public enum ServerLevelsId
        {
            Shared = 1,
            Dedicated = 2
        }

        #endregion
    }
}
