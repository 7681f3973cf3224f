namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the custom reports an Exchange server makes.
    /// </summary>
    public static class ExchangeReportConstants
    {
        public const string AllMailboxCustomReport = "AllMailboxCustomReport";
        public const string AllPublicFolders = "AllPublicFolders";
    }
}
