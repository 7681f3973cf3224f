namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Implicit values follow declaration order; adding members in the middle shifts stored
    /// numbers.
    /// </summary>
    public enum Layouts
    {
        List,
        Detail,
        Login,
        Edit,
        Menu,
        Home,
        Dialog,
        Error,
        Browse,
        /// <summary>The archive mailbox settings widget (its view's name).</summary>
        ArchWidgetSettings
    }
}
