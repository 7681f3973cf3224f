namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Keys shared by the panel's pages and models.
    /// </summary>
    public static class GeneralConstants
    {
        /// <summary>
        /// Key of the request item that holds the SpamExperts web access of the mail domain being
        /// shown.
        /// </summary>
        public const string SPAMEXPERTS_DOMAIN_WEBACCESS = "SpamExpertsDomainWebAccess";
    }
}
