namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The views and layouts the panel's list pages render with.
    /// </summary>
    public class LayOutManager
    {
        /// <summary>
        /// The page a list opens on (its search and the rows it loads), in the controller's views.
        /// </summary>
        public const string CustomerPortalLandingView = "Index";

        /// <summary>
        /// The layout of a list's pages.
        /// </summary>
        public string ListLayout { get; } = "_ListLayout";
    }
}
