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
