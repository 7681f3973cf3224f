namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The names of the panel's menus and entities as the alerts and menu lookups use them.
    /// </summary>
    public static class MenuResourceHelper
    {
        /// <summary>
        /// The menu type of the services' menu items.
        /// </summary>
        public const string Services = "Services";

        public const string IaasBucketConfig = "IaaS bucket configuration";
    }
}
