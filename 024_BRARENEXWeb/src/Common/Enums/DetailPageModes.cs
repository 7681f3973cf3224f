namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Whether a detail page adds a new item.
    /// </summary>
    public enum DetailPageModes
    {
        add
    }
}
