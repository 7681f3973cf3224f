namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Keys of the back end's appSettings (Web.config) that the scheduled services read.
    /// </summary>
    public static class HcConfigurationConstants
    {
        /// <summary>
        /// Days before an Office 365 subscription's renewal when its notification is sent.
        /// </summary>
        public const string O365SubscriptionRenewalNotification = "O365SubscriptionRenewalNotification";
    }
}
