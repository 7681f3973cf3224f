namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Codes the SharePoint users' pages compare the service clients' answers with, and the
    /// licensed features they ask about.
    /// </summary>
    public static class Enums
    {
        public static class ErrorCodes
        {
            /// <summary>
            /// A new password refused by the password policy of the organization's Active Directory.
            /// </summary>
            public const int ActiveDirectoryPasswordPolicyNotMeet = 3;

            /// <summary>
            /// The server backup (Rbx) pages' failures: a restore from an existing backup without its path, the
            /// analysis of the backup store, its summary, the rebuild, its status poll and the transfer's state.
            /// </summary>
            public const int AnalyzedBackupPathIsEmpty = 40;
            public const int AnalyzedBackupPathError = 41;
            public const int BackupSummaryError = 42;
            public const int ServerRbxRebuildError = 43;
            public const int ServerRbxRefreshStatus = 44;
            public const int NoActivityInRBX = 45;
            public const int ConnectionErrorRetry = 46;

            /// <summary>
            /// The licence service's answer about a user's licence of a feature.
            /// </summary>
            public enum SycnSharePointUserAPIResult
            {
                ValidLicense = 1,
                LimiteExceeded,
                LicenseExpired
            }
        }

        /// <summary>
        /// The features licensed per user.
        /// </summary>
        public enum Features
        {
            SharePointMembersLicense = 1
        }
    }
}
