namespace BRARENEX.Web.Common.Constants
{
    public static partial class Modules
    {
        /// <summary>
        /// SharePoint sites and their subsites (SharePointSiteController, prefix
        /// "sharepoint/sites").
        /// </summary>
        public static class SPSites
        {
            public const string BASE_SHARE_POINT_SITE_URL = "/sharepoint/sites";
        }
    }
}
