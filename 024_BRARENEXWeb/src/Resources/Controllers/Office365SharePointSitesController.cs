namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Office 365 SharePoint sites (Office365SharePointSiteController,
    /// prefix "office365/sharepoint-sites"). A {placeholder} is filled by the client's parameter of
    /// that name.
    /// </summary>
    public static class Office365SharePointSitesController
    {
        public const string GetAllSites = "office365/sharepoint-sites";
        public const string AddSite = "office365/sharepoint-sites";
        public const string GetSiteDetails = "office365/sharepoint-sites/{sharePointSiteId}";
        public const string DeleteSite = "office365/sharepoint-sites/{sharePointSiteId}";
        public const string GetTenantDetails = "office365/sharepoint-sites/tenant/{organizationId}/details";
        public const string GetSiteRoles = "office365/sharepoint-sites/{sharePointSiteId}/roles";
    }
}
