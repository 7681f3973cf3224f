namespace BRARENEX.Web.Infrastructure.Constants
{
    /// <summary>
    /// Partial views rendered by name.
    /// </summary>
    public static class PartialViewNames
    {
        public const string SkypeResponseGroupTable = "_SkypeResponseGroupTable";
    }
}
