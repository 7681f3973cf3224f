namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Colours of the status badges shown in grids (the Bootstrap label styles).
    /// </summary>
    public enum BadgeTypes
    {
        Custom,
        Success,
        Info,
        Warning,
        Danger
    }
}
