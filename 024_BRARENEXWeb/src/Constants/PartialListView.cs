namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The partial views a list page loads its rows with.
    /// </summary>
    public static class PartialListView
    {
        public const string List = "List";
    }
}
