using System.Configuration;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The back end's settings (appSettings) the Office 365 SharePoint site transaction reads.
    /// </summary>
    public static class HCSettings
    {
        /// <summary>
        /// The bandwidth (bytes) past which an organization is given another 1 TB when a site is added
        /// (BandwidthLimit); none set is no limit.
        /// </summary>
        public static long BandwidthLimit => long.TryParse(ConfigurationManager.AppSettings["BandwidthLimit"], out var limit) ? limit : long.MaxValue;
    }
}
