namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The icon of a form's title (Font Awesome: pencil, floppy disk).
    /// </summary>
    public enum IconItems
    {
        Edit,
        Save
    }
}
