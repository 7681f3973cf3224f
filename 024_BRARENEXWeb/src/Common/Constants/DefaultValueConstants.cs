namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// What the panel shows where a setting has no value.
    /// </summary>
    public static class DefaultValueConstants
    {
        /// <summary>
        /// Title of the side menu when LEFT_SIDE_MENU_TITLE is not set.
        /// </summary>
        public const string LeftSiteMenuTitle = "Control Panel";
    }
}
