namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The names of the resources a SharePoint farm's organizations are given (their totals).
    /// </summary>
    public static class ResourceUsageConstants
    {
        public const string CONTENT_DATASIZE = "TotalContentDataSize";
        public const string INDEX_DATASIZE = "TotalIndexDataSize";
        public const string SHAREDSITE_COUNT = "TotalSharedSites";
        public const string WEB_APPLICATIONS = "TotalWebApplications";
    }
}
