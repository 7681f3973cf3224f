namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The sub-menus the billing pages show under their heading (their captions' keys in billing-report).
    /// </summary>
    public static class SubHeaderNames
    {
        public const string UserDashboardFilterSubMenus = "UserDashboardFilterSubMenus";
    }
}
