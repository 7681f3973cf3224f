namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kind of page a controller serves: a list with its detail pages, or a detail page alone.
    /// </summary>
    public enum ClientType
    {
        List,
        Detail
    }
}
