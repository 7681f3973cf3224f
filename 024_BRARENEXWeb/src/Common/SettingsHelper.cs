namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The values the Office 365 pages compare with: how the tenant's licences are collected (the status of its
    /// creation) and the kind of server it is made on.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// The tenant is made and its licences are collected by SKU (its subscriptions).
        /// </summary>
        public const int CollectionMethodSKU = 1;

        /// <summary>
        /// The tenant is made and its licences are collected by service.
        /// </summary>
        public const int CollectionMethodService = 2;

        public enum ServerTypes
        {
            Office365 = 9,

            /// <summary>
            /// A server whose backups the panel manages (the backup pages list these).
            /// </summary>
            Rbx = 10
        }
    }
}
